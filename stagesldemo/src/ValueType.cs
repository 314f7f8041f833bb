namespace stagesldemo
{
    /// <summary>
    /// The 32-bit type tag before the 64-bit slot of the native value record (ij_value_t). Its
    /// numbers are the contract with stagesl.dll.
    /// </summary>
    public enum ValueType
    {
        TYPE_ERROR = 0,
        TYPE_STRING = 1,
        TYPE_WSTRING = 2,
        TYPE_INT4 = 3,
        TYPE_FLOAT8 = 4,
        TYPE_OBJECT_GLOBAL = 5,
        TYPE_OBJECT_LOCAL = 6
    }
}
