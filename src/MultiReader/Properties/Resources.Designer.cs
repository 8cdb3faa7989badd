using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
namespace MultiReader.Properties
{
  [DebuggerNonUserCode]
  [CompilerGenerated]
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  internal class Resources
  {
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
      get
      {
        if (object.ReferenceEquals(MultiReader.Properties.Resources.resourceMan, null))
          MultiReader.Properties.Resources.resourceMan = new ResourceManager("MultiReader.Properties.Resources", typeof (MultiReader.Properties.Resources).Assembly);
        return MultiReader.Properties.Resources.resourceMan;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
      get
      {
        return MultiReader.Properties.Resources.resourceCulture;
      }
      set
      {
        MultiReader.Properties.Resources.resourceCulture = value;
      }
    }

    internal static Bitmap _112_Minus_Blue_16x16_72
    {
      get
      {
        return (Bitmap) MultiReader.Properties.Resources.ResourceManager.GetObject("112_Minus_Blue_16x16_72", MultiReader.Properties.Resources.resourceCulture);
      }
    }

    internal static Bitmap _112_Minus_Grey_16x16_72
    {
      get
      {
        return (Bitmap) MultiReader.Properties.Resources.ResourceManager.GetObject("112_Minus_Grey_16x16_72", MultiReader.Properties.Resources.resourceCulture);
      }
    }

    internal static Bitmap _112_Plus_Blue_16x16_72
    {
      get
      {
        return (Bitmap) MultiReader.Properties.Resources.ResourceManager.GetObject("112_Plus_Blue_16x16_72", MultiReader.Properties.Resources.resourceCulture);
      }
    }

    internal static Bitmap _112_Plus_Grey_16x16_72
    {
      get
      {
        return (Bitmap) MultiReader.Properties.Resources.ResourceManager.GetObject("112_Plus_Grey_16x16_72", MultiReader.Properties.Resources.resourceCulture);
      }
    }

    internal static Bitmap NavigateBackwards_6270
    {
      get
      {
        return (Bitmap) MultiReader.Properties.Resources.ResourceManager.GetObject("NavigateBackwards_6270", MultiReader.Properties.Resources.resourceCulture);
      }
    }

    internal static Bitmap NavigateForward_6271
    {
      get
      {
        return (Bitmap) MultiReader.Properties.Resources.ResourceManager.GetObject("NavigateForward_6271", MultiReader.Properties.Resources.resourceCulture);
      }
    }

    internal static Bitmap ZoomOut_12927
    {
      get
      {
        return (Bitmap) MultiReader.Properties.Resources.ResourceManager.GetObject("ZoomOut_12927", MultiReader.Properties.Resources.resourceCulture);
      }
    }

    internal static Bitmap ZoomOutButton_17x17
    {
      get
      {
        return (Bitmap) MultiReader.Properties.Resources.ResourceManager.GetObject("ZoomOutButton_17x17", MultiReader.Properties.Resources.resourceCulture);
      }
    }
  }
}
