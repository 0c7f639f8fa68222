/*
 * Loads each Open Sans variant from the app's packaged font assets on first request and keeps it
 * in a static field, so later reads return the same Typeface without loading the file again. Every
 * getter goes through Assets, so the application object held by AppState must be available before
 * any font is first read.
 */
using Torvevik.Core.Mobile.Droid.Configuration;
using Android.Graphics;
using Android.Content.Res;

public static class CustomFonts
{
    /// <summary>
    /// Looked up again each time a font is loaded; once all five fields are filled, nothing reads
    /// it.
    /// </summary>
    static AssetManager Assets
    {
        get { return AppState.Application.Assets; }
    }

    private static Typeface openSans;
    public static Typeface OpenSans
    {
        get
        {
            // A null field means this variant has not been loaded yet; nothing here resets it, so
            // the cached instance is returned from then on.
            if (openSans == null)
            {
                openSans = Typeface.CreateFromAsset(Assets, "fonts/OpenSans-Regular.ttf");
            }
            return openSans;
        }
    }

    private static Typeface openSansLight;
    public static Typeface OpenSansLight
    {
        get
        {
            if (openSansLight == null)
            {
                openSansLight = Typeface.CreateFromAsset(Assets, "fonts/OpenSans-Light.ttf");
            }
            return openSansLight;
        }

    }
    private static Typeface openSansItalic;
    public static Typeface OpenSansItalic
    {
        get
        {
            if (openSansItalic == null)
            {
                openSansItalic = Typeface.CreateFromAsset(Assets, "fonts/OpenSans-Italic.ttf");
            }
            return openSansItalic;

        }
    }

    private static Typeface openSansBold;
    public static Typeface OpenSansBold
    {
        get
        {
            if (openSansBold == null)
            {
                openSansBold = Typeface.CreateFromAsset(Assets, "fonts/OpenSans-Bold.ttf");
            }
            return openSansBold;
        }
    }

    private static Typeface openSansBoldItalic;
    public static Typeface OpenSansBoldItalic
    {
        get
        {
            if (openSansBoldItalic == null)
            {
                openSansBoldItalic = Typeface.CreateFromAsset(Assets, "fonts/OpenSans-BoldItalic.ttf");
            }
            return openSansBoldItalic;
        }
    }
}
