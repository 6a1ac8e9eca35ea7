namespace Enkm_Configurator
{
    partial class EnkmConfigurator
    {
        private struct type_param
        {
            public byte type;
            public string name;
            public string tag;
            public string PC;
            public byte type_parametrsNumber;
            public int versia;
        }
    }
}
