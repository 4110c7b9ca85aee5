/*
 * Sorts a list of FileObject by name, size, type or update date, with one direction flag per key.
 * Each call for a key uses that key's flag and then flips it, so repeated calls with the same key
 * alternate ascending and descending, starting ascending; the flags of other keys stay unchanged.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Spujy
{
    public class SortManaged
    {
        private bool IsNameAscending { get; set; }   // ファイル名
        private bool IsSizeAscending { get; set; }   // ファイルサイズ
        private bool IsTypeAscending { get; set; }   // ファイル種類
        private bool IsDateAscending { get; set; }   // ファイル更新日

        public SortManaged()
        {
            IsNameAscending = true;
            IsSizeAscending = true;
            IsTypeAscending = true;
            IsDateAscending = true;
        }
        public IEnumerable<FileObject> Sort(List<FileObject> flist, string order)
        {
            IEnumerable<FileObject> query;
            
            // ファイル名でソート
            if (order == "Name")
            {
                if (IsNameAscending)
                {
                    query = flist.OrderBy(f => f.Name);    // 昇順
                }
                else
                {
                    query = flist.OrderByDescending(f => f.Name);    // 降順
                }
                // The flip happens when the query is built, not when it is enumerated.
                IsNameAscending = !IsNameAscending;
            }

            // ファイルサイズでソート
            else if (order == "Size")
            {
                if (IsSizeAscending)
                {
                    query = flist.OrderBy(f => f.FullSize);    // 昇順
                }
                else
                {
                    query = flist.OrderByDescending(f => f.FullSize);    // 降順
                }
                IsSizeAscending = !IsSizeAscending;
            }

            // ファイル種類でソート
            else if (order == "Type")
            {
                if (IsTypeAscending)
                {
                    query = flist.OrderBy(f => f.Type);    // 昇順
                }
                else
                {
                    query = flist.OrderByDescending(f => f.Type);    // 降順
                }
                IsTypeAscending = !IsTypeAscending;
            }

            // ファイル更新日でソート
            else if (order == "Date")
            {
                if (IsDateAscending)
                {
                    query = flist.OrderBy(f => f.Update);    // 昇順
                }
                else
                {
                    query = flist.OrderByDescending(f => f.Update);    // 降順
                }
                IsDateAscending = !IsDateAscending;
            }
            else
            {
                // Any other order string, including null, sorts by name ascending and leaves every
                // flag as it is.
                query = flist.OrderBy(f => f.Name);    // 昇順

            }

            // The result is a deferred LINQ query over flist, so it reflects the list's contents
            // at enumeration time; ties keep their list order because OrderBy is stable.
            return query;
        }

    }
}
