using System.Collections.Generic;
using Assets._Scripts.Services.Utils;

namespace Assets._Scripts.Utils
{
    public static class ListExtensions
    {
        public static void Shuffle<T>(this IList<T> list)
        {
            ShuffleList.Shuffle(list);
        }
    }
}
