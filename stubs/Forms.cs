// Stand-in for Xamarin.Forms, which is not served here: the elements that the project's C# and XAML use, a XAML
// loader and {Binding}. Nothing is drawn: layout and image properties keep their XAML text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Xamarin.Forms.Xaml;

namespace Xamarin.Forms
{
	public struct Color
	{
		/// <summary>
		/// Keeps only the text it was parsed from, unlike Xamarin.Forms, whose Color holds red,
		/// green, blue and alpha values.
		/// </summary>
		public string Value;
		public static readonly Color Accent = Parse("#FF4081");

		public static Color Parse(string value) => new Color { Value = value };
	}

	public enum StackOrientation { Vertical, Horizontal }

	public enum FontAttributes { None, Bold, Italic }

	public class ResourceDictionary : Dictionary<string, object> { }

	public class Element
	{
		object _context;
		internal readonly List<Element> Kids = new List<Element>();
		internal readonly Dictionary<string, string> Paths = new Dictionary<string, string>();

		public object BindingContext
		{
			get => _context;
			set
			{
				_context = value;
				foreach (var binding in Paths)
				{
					var name = binding.Key;
					var path = binding.Value;
					Pull(name, path);
					if (value is INotifyPropertyChanged source)
						source.PropertyChanged += (s, e) => { if (e.PropertyName == path) Pull(name, path); };
				}
				foreach (var kid in Kids) kid.BindingContext = value;
			}
		}

		public IEnumerable<Element> Descendants() => Kids.SelectMany(k => new[] { k }.Concat(k.Descendants()));

		protected void InitializeComponent() => XamlLoader.Load(this);

		/// <summary>
		/// Writes the source value's ToString text, so only string properties bind here, where
		/// Xamarin.Forms converts to the target's type.
		/// </summary>
		void Pull(string name, string path) =>
			GetType().GetProperty(name).SetValue(this, _context.GetType().GetProperty(path).GetValue(_context)?.ToString());

		// Two-way: text that does not convert is not written back.
		protected void Push(string name, string text)
		{
			if (_context == null || !Paths.TryGetValue(name, out var path)) return;
			var property = _context.GetType().GetProperty(path);
			try { property.SetValue(_context, XamlLoader.To(property.PropertyType, text)); }
			catch (TargetInvocationException) { }
		}
	}

	public class Application : Element
	{
		public Application() { Current = this; }

		public static Application Current { get; private set; }
		public Page MainPage { get; set; }
		public ResourceDictionary Resources { get; set; } = new ResourceDictionary();
	}

	public class VisualElement : Element
	{
		public Color BackgroundColor { get; set; }
		public double HeightRequest { get; set; }
		public bool IsVisible { get; set; } = true;
		public double Width { get; private set; }
		public double Height { get; private set; }

		/// <summary>
		/// Takes a width and height, where Xamarin.Forms's Layout takes a Rectangle.
		/// </summary>
		public void Layout(double width, double height)
		{
			Width = width;
			Height = height;
			OnSizeAllocated(width, height);
		}

		protected virtual void OnSizeAllocated(double width, double height) { }
	}

	public class Page : VisualElement
	{
		public string Title { get; set; }
		public ResourceDictionary Resources { get; set; } = new ResourceDictionary();
	}

	public class ContentPage : Page
	{
		public View Content { get; set; }
	}

	public class TabbedPage : Page
	{
		public IList<Page> Children { get; } = new List<Page>();

		protected override void OnSizeAllocated(double width, double height)
		{
			foreach (var page in Children) page.Layout(width, height);
		}
	}

	public class View : VisualElement
	{
		public string Margin { get; set; }
		public string HorizontalOptions { get; set; }
		public string VerticalOptions { get; set; }
	}

	public class ScrollView : View
	{
		public View Content { get; set; }
	}

	public class StackLayout : View
	{
		public IList<View> Children { get; } = new List<View>();
		public StackOrientation Orientation { get; set; }
		public double Spacing { get; set; }
		public string Padding { get; set; }
	}

	public class Image : View
	{
		public string Source { get; set; }
	}

	public class Label : View
	{
		public string Text { get; set; }
		public string FontSize { get; set; }
		public FontAttributes FontAttributes { get; set; }
	}

	public class Entry : View
	{
		string _text;

		public string Text { get => _text; set { _text = value; Push(nameof(Text), value); } }
	}

	public class Button : View
	{
		public string Text { get; set; }
		public string ImageSource { get; set; }
		public event EventHandler Clicked;

		public void SendClicked() => Clicked?.Invoke(this, EventArgs.Empty);
	}
}

namespace Xamarin.Forms.Xaml
{
	public enum XamlCompilationOptions { Compile }

	public class XamlCompilationAttribute : Attribute
	{
		public XamlCompilationAttribute(XamlCompilationOptions options) { }
	}

	// Loads the XAML embedded as "<full type name>.xaml" into the element that calls InitializeComponent.
	static class XamlLoader
	{
		static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2009/xaml";

		public static void Load(Element root)
		{
			var type = root.GetType();
			using (var stream = type.Assembly.GetManifestResourceStream(type.FullName + ".xaml"))
				Fill(root, root, XElement.Load(stream));
		}

		public static object To(Type type, string text)
		{
			if (type == typeof(string)) return text;
			if (type.IsEnum) return Enum.Parse(type, text);
			return type.GetMethod("Parse", new[] { typeof(string) }).Invoke(null, new object[] { text });
		}

		static void Fill(Element root, object target, XElement xml)
		{
			foreach (var attribute in xml.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.Namespace != X))
				Set(root, target, attribute);
			var name = xml.Attribute(X + "Name");
			if (name != null)
				root.GetType().GetField(name.Value, BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(root, target);
			foreach (var child in xml.Elements())
			{
				var property = child.Name.LocalName.Split('.');
				if (property.Length == 2) // a property element such as ContentPage.Resources
				{
					target.GetType().GetProperty(property[1]).SetValue(target, Create(root, child.Elements().Single()));
				}
				else if (target is ResourceDictionary resources)
				{
					resources[child.Attribute(X + "Key").Value] = Create(root, child);
				}
				else
				{
					var kid = (Element)Create(root, child);
					((Element)target).Kids.Add(kid);
					if (target.GetType().GetProperty("Children")?.GetValue(target) is IList children) children.Add(kid);
					else target.GetType().GetProperty("Content").SetValue(target, kid);
				}
			}
		}

		static object Create(Element root, XElement xml)
		{
			var type = TypeOf(root, xml.Name.Namespace, xml.Name.LocalName);
			if (!xml.IsEmpty && !xml.HasElements) return To(type, xml.Value); // <Color>, <x:String>
			var element = Activator.CreateInstance(type);
			Fill(root, element, xml);
			return element;
		}

		static Type TypeOf(Element root, XNamespace ns, string name)
		{
			var clr = ns.NamespaceName.Split(':');
			// Every x: element, such as x:Int32, becomes a string here, where Xamarin.Forms makes
			// the named type.
			if (ns == X) return typeof(string);
			if (clr[0] == "clr-namespace") return root.GetType().Assembly.GetType(clr[1] + "." + name);
			return typeof(Element).Assembly.GetType("Xamarin.Forms." + name);
		}

		static void Set(Element root, object target, XAttribute attribute)
		{
			var name = attribute.Name.LocalName;
			var clicked = target.GetType().GetEvent(name);
			if (clicked != null)
			{
				clicked.AddEventHandler(target, Delegate.CreateDelegate(clicked.EventHandlerType, root, attribute.Value));
				return;
			}
			var property = target.GetType().GetProperty(name);
			// For {Binding} only the word after Binding is taken as the path, so Path=Name, Mode
			// or Converter are not read as Xamarin.Forms reads them.
			var markup = attribute.Value.Trim('{', '}').Split(' ');
			if (!attribute.Value.StartsWith("{"))
			{
				property.SetValue(target, To(property.PropertyType, attribute.Value));
			}
			else if (markup[0] == "Binding")
			{
				((Element)target).Paths[name] = markup[1];
			}
			else if (markup[0] == "StaticResource")
			{
				// Looks only in the root page's Resources and then the Application's, where
				// Xamarin.Forms also searches the element and each of its parents.
				property.SetValue(target, root is Page page && page.Resources.TryGetValue(markup[1], out var value)
					? value : Application.Current.Resources[markup[1]]);
			}
			else // x:Static prefix:Type.Member
			{
				var member = markup[1].Split(':', '.');
				var type = TypeOf(root, attribute.Parent.GetNamespaceOfPrefix(member[0]), member[1]);
				property.SetValue(target, type.GetProperty(member[2]).GetValue(null));
			}
		}
	}
}
