/*
 * Tests that each wrapper's public static limits, defaults and names equal the values in the
 * native library's statics. For the six tools whose native members share the wrapper's field
 * names, SameAsNative walks the wrapper's public statics by reflection. It reads the same-named
 * native pointer through Cell and turns the value it points to into the wrapper field's type. The
 * locators, models, point finder and pattern locator have native members in Module1 under other
 * names, so they are compared pair by pair.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using HexSightNet;
using Xunit;

public unsafe class NativeValueTests
{
    /// <summary>
    /// The cell a native static points to, read by the IL a caller compiles to, since Mono's
    /// reflection cannot read a pointer field.
    /// </summary>
    static void* Cell(FieldInfo native)
    {
        // The method is declared to return IntPtr so that Invoke can box its result. The IL stack
        // holds a pointer as a native int, so ldsfld followed by ret passes the field's value out
        // unchanged. The final true skips visibility checks on the field.
        var read = new DynamicMethod(native.Name, typeof(IntPtr), Type.EmptyTypes, typeof(NativeValueTests).Module, true);
        ILGenerator il = read.GetILGenerator();
        il.Emit(OpCodes.Ldsfld, native);
        il.Emit(OpCodes.Ret);
        return (void*)(IntPtr)read.Invoke(null, null);
    }

    /// <summary>
    /// Each public static of the wrapper against the native library's static of the same name.
    /// </summary>
    static void SameAsNative(Type wrapper, Type native)
    {
        foreach (FieldInfo field in wrapper.GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            // A wrapper static with no native static of the same name makes GetField return null,
            // and Cell then throws on native.Name. Only the wrapper's fields drive the loop, so a
            // native static the wrapper does not copy goes unchecked.
            void* cell = Cell(native.GetField(field.Name));
            Type type = field.FieldType;
            // A string static reads the C string that the cell points to. An enum static reads an
            // int and turns it back into the wrapper's enum type, since the native cells hold
            // enums as int, as NativeConstants.hsDefaultSearchDirection does. Any type not matched
            // here is read as an int.
            object expected = type == typeof(string) ? new string(*(sbyte**)cell)
                : type == typeof(float) ? *(float*)cell
                : type == typeof(sbyte) ? *(sbyte*)cell
                : type.IsEnum ? Enum.ToObject(type, *(int*)cell)
                : (object)*(int*)cell;
            // Pairing each value with its field name makes a failure name the static that differs.
            Assert.Equal((field.Name, expected), (field.Name, field.GetValue(null)));
        }
    }

    [Fact]
    public void EachToolCopiesItsLimitsAndNamesFromTheNativeLibrary()
    {
        // Each wrapper is compared with the stub class that holds its native statics under the
        // same names.
        SameAsNative(typeof(HSBarcodeNET), typeof(NativeConstants));
        SameAsNative(typeof(HSArcFinderNET), typeof(HSArcFinder));
        SameAsNative(typeof(HSLineFinderNET), typeof(HSLineFinder));
        SameAsNative(typeof(HSDataMatrixNET), typeof(HSDataMatrix));
        SameAsNative(typeof(HSImageProcessingNET), typeof(HSImageProcessing));
        SameAsNative(typeof(HSOcrFixedFontNET), typeof(HSOcrFixedFont));

        // Module1 names its members differently, so each native cell is matched to its wrapper
        // static by hand. For example, pu goes with HSLocatorNET.hsMinimumContrastThreshold.
        Assert.Equal(*Module1.pu, HSLocatorNET.hsMinimumContrastThreshold);
        Assert.Equal(*Module1.pr, HSLocatorNET.hsMaximumContrastThreshold);
        Assert.Equal(*Module1.pk, HSLocatorNET.hsMinimumOutlineLevel);
        Assert.Equal(*Module1.pj, HSLocatorNET.hsMaximumOutlineLevel);
        Assert.Equal(*Module1.pm, HSLocatorNET.hsMinimumDetailLevel);
        Assert.Equal(*Module1.pp, HSLocatorNET.hsMaximumDetailLevel);
        Assert.Equal(*Module1.pq, HSLocatorNET.hsMinimumRecognitionLevel);
        Assert.Equal(*Module1.po, HSLocatorNET.hsMaximumRecognitionLevel);
        Assert.Equal(*Module1.pi, HSLocatorNET.hsMinimumPositioningLevel);
        Assert.Equal(*Module1.px, HSLocatorNET.hsMaximumPositioningLevel);
        Assert.Equal(new string(*Module1.ps), HSLocatorNET.hsModelImageName);
        Assert.Equal(new string(*Module1.ph), HSLocatorNET.hsModelMaskName);
        Assert.Equal(new string(*Module1.pl), HSLocatorNET.hsModelOutlineFeaturesName);
        Assert.Equal(new string(*Module1.pw), HSLocatorNET.hsModelDetailFeaturesName);
        Assert.Equal(new string(*Module1.pz), HSLocatorNET.hsModelOutlineContoursName);
        Assert.Equal(new string(*Module1.pg), HSLocatorNET.hsModelDetailContoursName);

        Assert.Equal(*Module1.oq, HSLocatorLiteNET.hsMinimumContrastThreshold);
        Assert.Equal(*Module1.pd, HSLocatorLiteNET.hsMaximumContrastThreshold);
        Assert.Equal(*Module1.pb, HSLocatorLiteNET.hsMinimumOutlineLevel);
        Assert.Equal(*Module1.oy, HSLocatorLiteNET.hsMaximumOutlineLevel);
        Assert.Equal(*Module1.ou, HSLocatorLiteNET.hsMinimumDetailLevel);
        Assert.Equal(*Module1.oz, HSLocatorLiteNET.hsMaximumDetailLevel);
        Assert.Equal(new string(*Module1.ow), HSLocatorLiteNET.hsModelImageName);
        Assert.Equal(new string(*Module1.ot), HSLocatorLiteNET.hsModelOutlineFeaturesName);
        Assert.Equal(new string(*Module1.op), HSLocatorLiteNET.hsModelDetailFeaturesName);
        Assert.Equal(new string(*Module1.os), HSLocatorLiteNET.hsModelOutlineContoursName);
        Assert.Equal(new string(*Module1.pa), HSLocatorLiteNET.hsModelDetailContoursName);

        Assert.Equal(new string(*Module1.pt), HSModelNET.hsModelImageName);
        Assert.Equal(new string(*Module1.pf), HSModelNET.hsModelMaskName);
        Assert.Equal(new string(*Module1.py), HSModelNET.hsModelOutlineContoursName);
        Assert.Equal(new string(*Module1.pv), HSModelNET.hsModelDetailContoursName);
        Assert.Equal(new string(*Module1.pn), HSModelNET.hsModelOptimizerViewName);

        Assert.Equal(new string(*Module1.ox), HSModelLiteNET.hsModelImageName);
        Assert.Equal(new string(*Module1.pc), HSModelLiteNET.hsModelOutlineContoursName);
        Assert.Equal(new string(*Module1.ov), HSModelLiteNET.hsModelDetailContoursName);
        Assert.Equal(new string(*Module1.pe), HSModelLiteNET.hsModelOptimizerViewName);

        Assert.Equal(*Module1.rw, HSPointFinderNET.hsMinimumContrastThreshold);
        Assert.Equal(*Module1.ru, HSPointFinderNET.hsMaximumContrastThreshold);
        Assert.Equal(*Module1.rp, HSPointFinderNET.hsMinimumSubsamplingLevel);
        Assert.Equal(*Module1.rv, HSPointFinderNET.hsMaximumSubsamplingLevel);
        Assert.Equal(*Module1.rq, HSPointFinderNET.hsMinimumPositioningLevel);
        Assert.Equal(*Module1.rt, HSPointFinderNET.hsMaximumPositioningLevel);
        Assert.Equal(new string(*Module1.rs), HSPointFinderNET.hsFilteredSceneName);
        Assert.Equal(new string(*Module1.rr), HSPointFinderNET.hsEdgeSceneName);

        Assert.Equal(*Module1.rn, HSPatternLocatorNET.hsMinimumSearchCoarseness);
        Assert.Equal(*Module1.rl, HSPatternLocatorNET.hsMaximumSearchCoarseness);
        Assert.Equal(*Module1.ro, HSPatternLocatorNET.hsMinimumPositionningCoarseness);
        Assert.Equal(*Module1.rm, HSPatternLocatorNET.hsMaximumPositionningCoarseness);
    }
}
