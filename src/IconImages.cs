/// <summary>
/// Exposes bitmaps embedded in this assembly through a single ResourceManager that is created
/// lazily, with its base name taken from a Module.fy call. Each getter looks up its image under a
/// key returned by a Module call, passes the current Culture value, and casts the result to Bitmap.
/// Setting Culture changes which localized resource set later lookups search. Leaving it null makes
/// the manager use the calling thread's current UI culture.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal class IconImages {
    /// <summary>
    /// Created on the first ResourceManager access and then reused for every later lookup.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;
    /// <summary>
    /// Stays null until the Culture setter runs; every getter passes it straight to GetObject.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;
    /// <summary>
    /// Holds no state, because every member is static, so callers never need an instance.
    /// </summary>
    internal IconImages() {
    }
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            // Builds the manager only on the first call, so the base name is resolved once and
            // every later call returns the stored manager.
            if (object.ReferenceEquals(IconImages.resourceMan, null)) {
                // The manager searches this class's own assembly for the resource set named by the
                // returned string.
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(Module.fy<string>(2823981193u), typeof(IconImages).Assembly);
                IconImages.resourceMan = temp;
            }
            return IconImages.resourceMan;
        }
    }
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
        get {
            // Returns null until a culture has been set, which means lookups use the current UI
            // culture.
            return IconImages.resourceCulture;
        }
        set {
            // Affects only lookups made afterwards; bitmaps that were already returned are not
            // reloaded.
            IconImages.resourceCulture = value;
        }
    }
    internal static System.Drawing.Bitmap TopMenuIcon {
        get {
            // GetObject returns null when no resource matches the key, and the cast then yields
            // null instead of throwing; an object of another type stored under the key makes the
            // cast throw InvalidCastException.
            object obj = IconImages.ResourceManager.GetObject(Module.fz<string>(3289834750u), IconImages.resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    /// <summary>
    /// Each getter below follows the same lookup and cast rules as TopMenuIcon.
    /// </summary>
    internal static System.Drawing.Bitmap TopMessageIcon {
        get {
            object obj = IconImages.ResourceManager.GetObject(Module.fy<string>(3963088185u), IconImages.resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    internal static System.Drawing.Bitmap TopManageIcon {
        get {
            object obj = IconImages.ResourceManager.GetObject(Module.fy<string>(2020194188u), IconImages.resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    /// <summary>
    ///   查找 System.Drawing.Bitmap 类型的本地化资源。
    /// </summary>
    internal static System.Drawing.Bitmap TopReportIcon {
        get {
            // The key here comes from Module.fv, while the other getters use fy, fx or fz.
            object obj = IconImages.ResourceManager.GetObject(Module.fv<string>(3139535099u), IconImages.resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    /// <summary>
    ///   查找 System.Drawing.Bitmap 类型的本地化资源。
    /// </summary>
    internal static System.Drawing.Bitmap LeftMenuIcon {
        get {
            object obj = IconImages.ResourceManager.GetObject(Module.fz<string>(2787528048u), IconImages.resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    /// <summary>
    ///   查找 System.Drawing.Bitmap 类型的本地化资源。
    /// </summary>
    internal static System.Drawing.Bitmap LeftMessageIcon {
        get {
            object obj = IconImages.ResourceManager.GetObject(Module.fx<string>(2377630077u), IconImages.resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    /// <summary>
    ///   查找 System.Drawing.Bitmap 类型的本地化资源。
    /// </summary>
    internal static System.Drawing.Bitmap LeftSearchIcon {
        get {
            object obj = IconImages.ResourceManager.GetObject(Module.fy<string>(3123529804u), IconImages.resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
    /// <summary>
    ///   查找 System.Drawing.Bitmap 类型的本地化资源。
    /// </summary>
    internal static System.Drawing.Bitmap BrowseIcon {
        get {
            object obj = IconImages.ResourceManager.GetObject(Module.fy<string>(574910407u), IconImages.resourceCulture);
            // Nothing is stored on this class, so each access repeats both the lookup and the
            // cast.
            return ((System.Drawing.Bitmap)(obj));
        }
    }
}
