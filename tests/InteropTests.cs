/*
 * Checks by reflection that the interop declarations match what COM expects. Each coclass
 * interface must name its class through CoClassAttribute and share its GUID with the one interface
 * it inherits. The class must implement that interface with the same names and DispIds, declared
 * in the interface's order. The structs handed to the server must marshal with the Windows SDK
 * sizes and field offsets, for whichever pointer size the test process runs with.
 */
namespace BTMShell.Tests
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Xunit;

    public class InteropTests
    {
        [Theory]
        [InlineData(typeof(CBTPhonebookRestoreStream), typeof(CBTPhonebookRestoreStreamClass))]
        [InlineData(typeof(CBTRunDllHelper), typeof(CBTRunDllHelperClass))]
        [InlineData(typeof(CBTSyncHelper), typeof(CBTSyncHelperClass))]
        [InlineData(typeof(CBTThumbnailEncoder), typeof(CBTThumbnailEncoderClass))]
        [InlineData(typeof(CBTThumbnailGenerator), typeof(CBTThumbnailGeneratorClass))]
        [InlineData(typeof(CPropertySheetExtension), typeof(CPropertySheetExtensionClass))]
        public void CoClassInterfaceCreatesItsClassThroughTheDefaultInterface(Type coclass, Type cls)
        {
            Assert.Equal(cls, coclass.GetCustomAttribute<CoClassAttribute>().CoClass);
            var defaultInterface = Assert.Single(coclass.GetInterfaces());
            Assert.Equal(defaultInterface.GUID, coclass.GUID);
            Assert.Contains(defaultInterface, cls.GetInterfaces());
            var map = cls.GetInterfaceMap(defaultInterface);
            // Sorting by the interface method's metadata token puts the pairs in the interface's
            // declaration order.
            var pairs = map.InterfaceMethods.Zip(map.TargetMethods).OrderBy(p => p.First.MetadataToken).ToArray();
            Assert.NotEmpty(pairs);
            foreach (var (declared, implemented) in pairs)
            {
                Assert.Equal(declared.Name, implemented.Name);
                // The null-conditional makes two missing DispIds compare equal, while a DispId on
                // only one side fails.
                Assert.Equal(declared.GetCustomAttribute<DispIdAttribute>()?.Value, implemented.GetCustomAttribute<DispIdAttribute>()?.Value);
            }
            var order = pairs.Select(p => p.Second.MetadataToken).ToArray();
            // The implementing methods' tokens must rise in that same order, so the class declares
            // them in the interface's sequence.
            Assert.Equal(order.OrderBy(t => t), order);
        }

        [Fact]
        public void StructsHandedToTheServerHaveTheSdkLayout()
        {
            var x64 = IntPtr.Size == 8;
            AssertLayout<_FILETIME>(8, ("dwLowDateTime", 0), ("dwHighDateTime", 4));
            AssertLayout<_LARGE_INTEGER>(8, ("QuadPart", 0));
            AssertLayout<_ULARGE_INTEGER>(8, ("QuadPart", 0));
            // On x64 the pointer ptd aligns to 8 after the 2-byte cfFormat. That gives offsets 0,
            // 8, 16, 20 and 24, and tymed ends at 28, padded to 32. On x86 the offsets are 0, 4,
            // 8, 12 and 16, for a size of 20.
            AssertLayout<tagFORMATETC>(x64 ? 32 : 20, ("cfFormat", 0), ("ptd", x64 ? 8 : 4),
                ("dwAspect", x64 ? 16 : 8), ("lindex", x64 ? 20 : 12), ("tymed", x64 ? 24 : 16));
            // On x64 type sits at 8 and ends at 12, so the 8-aligned cbSize moves from 8 to 16.
            // That shift of p = 8 carries through every later field and the size: 72 on x86, 80 on
            // x64.
            var p = x64 ? 8 : 0;
            AssertLayout<tagSTATSTG>(72 + p, ("pwcsName", 0), ("type", x64 ? 8 : 4), ("cbSize", 8 + p),
                ("mtime", 16 + p), ("ctime", 24 + p), ("atime", 32 + p), ("grfMode", 40 + p),
                ("grfLocksSupported", 44 + p), ("clsid", 48 + p), ("grfStateBits", 64 + p), ("reserved", 68 + p));
        }

        private static void AssertLayout<T>(int size, params (string Field, int Offset)[] fields)
        {
            Assert.Equal(size, Marshal.SizeOf<T>());
            // The listed names must equal the type's public fields in the order reflection returns
            // them, so a missing, extra or reordered field fails here before any offset is
            // checked.
            Assert.Equal(fields.Select(f => f.Field), typeof(T).GetFields().Select(f => f.Name));
            foreach (var (field, offset) in fields)
            {
                Assert.Equal(offset, (int)Marshal.OffsetOf<T>(field));
            }
        }
    }
}
