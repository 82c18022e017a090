// Stand-in for the native machine-vision library: the limits and names of the locators, models,
// point finder and pattern locator, under the member names the wrappers read. Each int and each
// pointer to a C string lives in its own unmanaged cell; the values are this stand-in's own.
public static unsafe class Module1
{
    // HSLocatorNET
    public static int* pu = NativeCell.Of(1);
    public static int* pr = NativeCell.Of(255);
    public static int* pk = NativeCell.Of(1);
    public static int* pj = NativeCell.Of(16);
    public static int* pm = NativeCell.Of(1);
    public static int* pp = NativeCell.Of(16);
    public static int* pq = NativeCell.Of(1);
    public static int* po = NativeCell.Of(10);
    public static int* pi = NativeCell.Of(0);
    public static int* px = NativeCell.Of(10);
    public static sbyte** ps = NativeCell.Name("Locator Model Image");
    public static sbyte** ph = NativeCell.Name("Locator Model Mask");
    public static sbyte** pl = NativeCell.Name("Locator Model Outline Features");
    public static sbyte** pw = NativeCell.Name("Locator Model Detail Features");
    public static sbyte** pz = NativeCell.Name("Locator Model Outline Contours");
    public static sbyte** pg = NativeCell.Name("Locator Model Detail Contours");

    // HSLocatorLiteNET
    public static int* oq = NativeCell.Of(1);
    public static int* pd = NativeCell.Of(255);
    public static int* pb = NativeCell.Of(1);
    public static int* oy = NativeCell.Of(8);
    public static int* ou = NativeCell.Of(1);
    public static int* oz = NativeCell.Of(8);
    public static sbyte** ow = NativeCell.Name("Locator Lite Model Image");
    public static sbyte** ot = NativeCell.Name("Locator Lite Model Outline Features");
    public static sbyte** op = NativeCell.Name("Locator Lite Model Detail Features");
    public static sbyte** os = NativeCell.Name("Locator Lite Model Outline Contours");
    public static sbyte** pa = NativeCell.Name("Locator Lite Model Detail Contours");

    // HSModelNET
    public static sbyte** pt = NativeCell.Name("Model Image");
    public static sbyte** pf = NativeCell.Name("Model Mask");
    public static sbyte** py = NativeCell.Name("Model Outline Contours");
    public static sbyte** pv = NativeCell.Name("Model Detail Contours");
    public static sbyte** pn = NativeCell.Name("Model Optimizer View");

    // HSModelLiteNET
    public static sbyte** ox = NativeCell.Name("Model Lite Image");
    public static sbyte** pc = NativeCell.Name("Model Lite Outline Contours");
    public static sbyte** ov = NativeCell.Name("Model Lite Detail Contours");
    public static sbyte** pe = NativeCell.Name("Model Lite Optimizer View");

    // HSPointFinderNET
    public static int* rw = NativeCell.Of(1);
    public static int* ru = NativeCell.Of(255);
    public static int* rp = NativeCell.Of(1);
    public static int* rv = NativeCell.Of(8);
    public static int* rq = NativeCell.Of(0);
    public static int* rt = NativeCell.Of(10);
    public static sbyte** rs = NativeCell.Name("Point Finder Filtered Scene");
    public static sbyte** rr = NativeCell.Name("Point Finder Edge Scene");

    // HSPatternLocatorNET
    public static int* rn = NativeCell.Of(1);
    public static int* rl = NativeCell.Of(32);
    public static int* ro = NativeCell.Of(1);
    public static int* rm = NativeCell.Of(8);
}
