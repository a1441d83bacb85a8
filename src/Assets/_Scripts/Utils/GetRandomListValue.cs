using System.Collections.Generic;

namespace Assets._Scripts.Utils
{
    public static class GetRandomListValue
    {
        public static T GetRandomValue<T>(List<T> list)
        {
            return list[UnityEngine.Random.Range(0, list.Count)];
        }
    }
}
