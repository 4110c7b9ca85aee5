/*
 * Makes the 8-character split/restore password from user text of at most 8 characters, filled out
 * from the built-in string that the file's key (an index into 16) selects.
 */
using System;

namespace Spujy
{
	public static class Password
	{
		// 分割ファイルのヘッダのパスワード欄は16バイト（UTF-16で8文字）
		private const int PasswordLength = 8;

		// 組み込みパスワード（FileObject.PasswordKey 0～15 で選ぶ）
		private static readonly string[] BuiltInPasswords = new string[] {
			"k7Qm2xWa", "P4tz9LcE", "vR8nJ3sd", "Yb6hT1uK",
			"e2MwX9fq", "N5gsA7ro", "c9VjD4ly", "Hu3pB8zi",
			"t6KeW2na", "Z1fcR5xm", "a8LuG3wv", "Q7dyS6bj",
			"m4XoF9ct", "W2riE7kp", "g5JnU1hs", "B9azM4ye"
		};

		/// <summary>
		/// 分割・復元に使うパスワードを返す。
		/// 未入力なら組み込みパスワード、8文字未満なら組み込みパスワードで8文字に埋める。
		/// </summary>
		/// <param name="key">ファイルのパスワードキー（0～15）</param>
		/// <param name="pass">入力されたパスワード</param>
		public static string checkPassword(int key, string pass)
		{
			if (pass.Length > PasswordLength)
			{
				throw new Exception("パスワードは" + PasswordLength + "文字以内で入力してください。");
			}
			string builtIn = BuiltInPasswords[key];
			// For example, "ab" gives "ab" plus built-in characters 2 to 7, and "" gives the whole
			// built-in string.
			return pass + builtIn.Substring(pass.Length);
		}
	}
}
