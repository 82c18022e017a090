// Stand-in for the native machine-vision library, which can't be had here: puts each value that
// the wrappers read into unmanaged memory, as the native library's statics are. A cell is
// allocated once, when its class initializes, and never freed.
using System.Runtime.InteropServices;

internal static unsafe class NativeCell
{
    /// <summary>
    /// A cell holding one value, such as a native int, float or char.
    /// </summary>
    public static T* Of<T>(T value) where T : unmanaged
    {
        T* cell = (T*)Marshal.AllocHGlobal(sizeof(T));
        *cell = value;
        return cell;
    }

    /// <summary>
    /// A cell holding a pointer to a C string, as a native name is read.
    /// </summary>
    public static sbyte** Name(string value)
    {
        sbyte** cell = (sbyte**)Marshal.AllocHGlobal(sizeof(sbyte*));
        *cell = (sbyte*)Marshal.StringToHGlobalAnsi(value);
        return cell;
    }
}
