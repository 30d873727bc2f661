// Stand-in for Il2CppDummyDll (the attributes an IL2CPP dumper writes into recovered scripts): declarations, they carry strings only.
using System;

namespace Il2CppDummyDll
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public class TokenAttribute : Attribute { public string Token; }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public class FieldOffsetAttribute : Attribute { public string Offset; }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public class AttributeAttribute : Attribute { public string Name; public string RVA; public string Offset; }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public class AddressAttribute : Attribute { public string RVA; public string Offset; public string VA; public string Slot; }
}
