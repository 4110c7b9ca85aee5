/*
 * Tests the Ixmeren Segmentation class together with Password and FileObject, without the UI.
 * Split and Restore set a Segmentation's password from Password.checkPassword and a FileObject's
 * PasswordKey, then call FileSplit or FileMarge in the same order the form uses. Each test works
 * in its own temporary root, which Dispose deletes, and NewFile writes seeded random bytes so
 * every source can be reproduced. UiTest reuses NewFile as well.
 */
using System;
using System.IO;
using System.Linq;
using Ixmeren;
using Xunit;

namespace Spujy.Tests
{
	public class SegmentationTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "spujy-" + Guid.NewGuid().ToString("N"));

		public SegmentationTests()
		{
			Directory.CreateDirectory(root);
		}

		public void Dispose()
		{
			Directory.Delete(root, true);
		}

		internal static string NewFile(string dir, string name, int size, int seed)
		{
			Directory.CreateDirectory(dir);
			var bytes = new byte[size];
			new Random(seed).NextBytes(bytes);
			var path = Path.Combine(dir, name);
			File.WriteAllBytes(path, bytes);
			return path;
		}

		// Form1 と同じ順で：元ファイルのキーでパスワードを得て分割する
		private string[] Split(string file, string outDir, string pass, int kb)
		{
			Directory.CreateDirectory(outDir);
			var crypto = new Segmentation();
			// Restore takes the key from a part instead, so a round trip depends on both keys
			// yielding the same password.
			crypto.Password = Password.checkPassword(new FileObject(file).PasswordKey, pass);
			crypto.FileNameZeroPadding = 3;
			crypto.SplitByteSize = kb;
			// The base name part.seg becomes part001.seg, part002.seg and so on, with 3-digit
			// padding.
			crypto.FileSplit(file, outDir + "\\" + "part.seg");
			return Directory.GetFiles(outDir, "*.seg").OrderBy(f => f).ToArray();
		}

		// Form1 と同じ順で：最後に選んだ分割ファイルのキーでパスワードを得て復元する
		private void Restore(string[] parts, string outDir, string pass, bool isDispose = false)
		{
			Directory.CreateDirectory(outDir);
			var crypto = new Segmentation();
			crypto.Password = Password.checkPassword(new FileObject(parts.Last()).PasswordKey, pass);
			crypto.FileMarge(parts, outDir, isDispose);
		}

		private string RestoreError(string[] parts, string pass = "abc")
		{
			// Assert.Throws<Exception> matches only that exact type, so each failure below must be
			// thrown as a plain Exception whose message names the failed check.
			return Assert.Throws<Exception>(() => Restore(parts, Path.Combine(root, "bad"), pass)).Message;
		}

		[Fact]
		public void SplitIntoPartsAndRestoreElsewhereGivesBackTheFile()
		{
			var source = NewFile(Path.Combine(root, "src"), "data.bin", 3000, 1);
			var parts = Split(source, Path.Combine(root, "parts"), "abc", 1);

			Assert.Equal(new[] { "part001.seg", "part002.seg", "part003.seg", "part004.seg" }, parts.Select(Path.GetFileName));
			// Each full part is 1024 bytes on disk, yet 3000 bytes need four parts, so a part
			// holds fewer than 1024 source bytes.
			Assert.All(parts.Take(3), p => Assert.Equal(1024, new FileInfo(p).Length));

			var outDir = Path.Combine(root, "out");
			Restore(parts, outDir, "abc");
			Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(Path.Combine(outDir, "data.bin")));
			// Without isDispose, restoring leaves every part in place.
			Assert.All(parts, p => Assert.True(File.Exists(p)));
		}

		[Fact]
		public void JoinAndDeleteRemovesTheParts()
		{
			var source = NewFile(Path.Combine(root, "src"), "data.bin", 2500, 2);
			var parts = Split(source, Path.Combine(root, "parts"), "", 1);

			var outDir = Path.Combine(root, "out");
			Restore(parts, outDir, "", true);
			Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(Path.Combine(outDir, "data.bin")));
			// With isDispose true, the parts are removed after a successful join.
			Assert.All(parts, p => Assert.False(File.Exists(p)));
		}

		[Fact]
		public void PasswordIsAlwaysEightCharactersAndOthersAreRefused()
		{
			var builtIn = Password.checkPassword(3, "");
			Assert.Equal(8, builtIn.Length);
			Assert.NotEqual(builtIn, Password.checkPassword(4, ""));

			// "ab" keeps its 2 characters, the rest comes from key 3's built-in string, and the
			// result is the same on every call.
			var filled = Password.checkPassword(3, "ab");
			Assert.Equal("ab" + builtIn.Substring(2), filled);
			Assert.Equal(filled, Password.checkPassword(3, "ab"));
			Assert.Equal("12345678", Password.checkPassword(3, "12345678"));

			var ex = Assert.Throws<Exception>(() => Password.checkPassword(3, "123456789"));
			Assert.Contains("8文字", ex.Message);

			// 分割ファイルのパスワード欄は8文字分なので、ライブラリも8文字以外を受けない
			var seg = new Segmentation();
			Assert.Contains("8文字", Assert.Throws<Exception>(() => seg.Password = "abc").Message);
			Assert.Contains("8文字", Assert.Throws<Exception>(() => seg.Password = "123456789").Message);
		}

		[Fact]
		public void RestoreRefusesWrongPasswordMissingDuplicateForeignAndNonParts()
		{
			var parts = Split(NewFile(Path.Combine(root, "a"), "a.bin", 3000, 3), Path.Combine(root, "pa"), "abc", 1);
			var others = Split(NewFile(Path.Combine(root, "b"), "b.bin", 3000, 4), Path.Combine(root, "pb"), "abc", 1);
			var copy = Path.Combine(root, "pa", "copy.seg");
			File.Copy(parts[0], copy);
			var plain = NewFile(Path.Combine(root, "c"), "plain.seg", 2000, 5);

			// Trace of the checks: three of four parts gives the count error, a byte copy of part
			// 1 in place of part 2 gives the match error, a part of b.bin gives the identity
			// error, and a .seg file that is not a part gives the not-joinable error.
			Assert.Equal("パスワードが違います", RestoreError(parts, "abd"));
			Assert.Equal("分割したファイル数が一致しません", RestoreError(parts.Take(3).ToArray()));
			Assert.Equal("分割したファイルが一致しません", RestoreError(new[] { parts[0], copy, parts[2], parts[3] }));
			Assert.Equal("分割したファイルの同一性が確認できませんでした", RestoreError(new[] { parts[0], others[1], parts[2], parts[3] }));
			Assert.Equal("結合できないファイルが存在します。", RestoreError(new[] { plain, parts[1], parts[2], parts[3] }));
		}

		[Fact]
		public void SplitRefusesTooSmallPartsAndMoreThan255Parts()
		{
			// For a 256 KB source, size 0 is rejected outright, and at 1 KB per part (fewer than
			// 1024 data bytes each) more than 255 parts would be needed.
			var source = NewFile(Path.Combine(root, "src"), "big.bin", 256 * 1024, 6);

			var tooSmall = Assert.Throws<Exception>(() => Split(source, Path.Combine(root, "p0"), "", 0));
			Assert.StartsWith("分割ファイルサイズエラー", tooSmall.Message);
			var tooMany = Assert.Throws<Exception>(() => Split(source, Path.Combine(root, "p1"), "", 1));
			Assert.StartsWith("分割数がオーバーしています", tooMany.Message);
			// The too-many error is raised before any part is written.
			Assert.Empty(Directory.GetFiles(Path.Combine(root, "p1")));
		}
	}
}
