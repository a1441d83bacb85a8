using System.Collections.Generic;

namespace Assets._Scripts.Server.Models.Basic
{
    public class PageDto<T>
    {
        public List<T> Items { get; set; }
        public int Page { get; set; }
        public int Pagesize { get; set; }
        public int Totalcount { get; set; }
    }
}
