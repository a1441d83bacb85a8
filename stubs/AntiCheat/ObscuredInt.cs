// Stand-in for Code Stage Anti-Cheat Toolkit's ObscuredInt: a plain int wrapper.
using System;
using Newtonsoft.Json;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    [JsonConverter(typeof(ObscuredJsonConverter))]
    public struct ObscuredInt : IObscured
    {
        private int value;

        public ObscuredInt(int value)
        {
            this.value = value;
        }

        object IObscured.Value { get { return value; } }

        public static implicit operator ObscuredInt(int value) { return new ObscuredInt(value); }
        public static implicit operator int(ObscuredInt value) { return value.value; }
        public static ObscuredInt operator ++(ObscuredInt input) { return new ObscuredInt(input.value + 1); }
        public override string ToString() { return value.ToString(); }
    }
}
