namespace TalteLio.Properties
{
  using System.Reflection;
  
  using System.CodeDom.Compiler;
  
  using System.ComponentModel;
  
  using System.Diagnostics;
  
  using System.Runtime.CompilerServices;
  
  
  /// <summary>
  ///   Класс ресурсов со строгой типизацией для поиска локализованных строк и пр.
  /// </summary>
  [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
  [DebuggerNonUserCodeAttribute()]
  [CompilerGeneratedAttribute()]
  internal class Resources
  {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;

    internal Resources()
    {
    }

    /// <summary>
    ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceStore
    {
      get
      {
        if (object.ReferenceEquals(resourceMan, null))
        {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TalteLio.Properties.Resources", typeof(Resources).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }

    /// <summary>
    ///   Переопределяет свойство CurrentUICulture текущего потока для всех
    ///   обращений к ресурсу с помощью этого класса ресурсов со строгой типизацией.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture
    {
      get
      {
        return resourceCulture;
      }
      set
      {
        resourceCulture = value;
      }
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap BitmapResource01()
    {
      object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(27524), resourceCulture);
      return ((System.Drawing.Bitmap)(objectValue));
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap BitmapResource02()
    {
      object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(27538), resourceCulture);
      return ((System.Drawing.Bitmap)(objectValue));
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap BitmapResource03()
    {
      object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(27558), resourceCulture);
      return ((System.Drawing.Bitmap)(objectValue));
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap BitmapResource04()
    {
      object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(27566), resourceCulture);
      return ((System.Drawing.Bitmap)(objectValue));
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap BitmapResource05()
    {
      object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(27582), resourceCulture);
      return ((System.Drawing.Bitmap)(objectValue));
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap calendar
    {
      get
      {
        object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(1244), resourceCulture);
        return ((System.Drawing.Bitmap)(objectValue));
      }
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap contact
    {
      get
      {
        object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(622), resourceCulture);
        return ((System.Drawing.Bitmap)(objectValue));
      }
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap Contacts
    {
      get
      {
        object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(1110), resourceCulture);
        return ((System.Drawing.Bitmap)(objectValue));
      }
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap BitmapResource06()
    {
      object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(27592), resourceCulture);
      return ((System.Drawing.Bitmap)(objectValue));
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap Export
    {
      get
      {
        object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(12164), resourceCulture);
        return ((System.Drawing.Bitmap)(objectValue));
      }
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap BitmapResource07()
    {
      object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(27604), resourceCulture);
      return ((System.Drawing.Bitmap)(objectValue));
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap BitmapResource08()
    {
      object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(27626), resourceCulture);
      return ((System.Drawing.Bitmap)(objectValue));
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap BitmapResource09()
    {
      object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(27650), resourceCulture);
      return ((System.Drawing.Bitmap)(objectValue));
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap BitmapResource10()
    {
      object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(27674), resourceCulture);
      return ((System.Drawing.Bitmap)(objectValue));
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap BitmapResource11()
    {
      object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(27690), resourceCulture);
      return ((System.Drawing.Bitmap)(objectValue));
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap BitmapResource12()
    {
      object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(27708), resourceCulture);
      return ((System.Drawing.Bitmap)(objectValue));
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap BitmapResource13()
    {
      object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(27728), resourceCulture);
      return ((System.Drawing.Bitmap)(objectValue));
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap journal
    {
      get
      {
        object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(1318), resourceCulture);
        return ((System.Drawing.Bitmap)(objectValue));
      }
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap Mails
    {
      get
      {
        object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(12672), resourceCulture);
        return ((System.Drawing.Bitmap)(objectValue));
      }
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap notes
    {
      get
      {
        object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(3244), resourceCulture);
        return ((System.Drawing.Bitmap)(objectValue));
      }
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap BitmapResource14()
    {
      object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(27740), resourceCulture);
      return ((System.Drawing.Bitmap)(objectValue));
    }

    /// <summary>
    ///   Ищет локализованный ресурс типа System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap BitmapResource15()
    {
      object objectValue = ResourceStore.GetObject(ResourceHolder.StringTable.yubJ00A3L9(27752), resourceCulture);
      return ((System.Drawing.Bitmap)(objectValue));
    }
  }
}
