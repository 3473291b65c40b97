// The start: the designer's part that loads the Banner plug-in, then uses it as a designer user would.
using System;
using System.Linq;
using System.Reflection;
using Autofac;
using Common;
using Common._3dpControl;
using Inspector;
using MeldeLor.UI;
using Tomato.Modularity;
using UICommon._3dpControl;
using UnityButton;
using UnityEngine;

// The container is built from both the plug-in's assembly and the assembly holding Control, so
// factories and skin suites marked with Register in either one can be resolved by key.
var assemblies = new[] { typeof(BannerControl.BannerControl).Assembly, typeof(Control).Assembly };
// Register must run before any ResolveKeyed below, because it builds the container. ModuleLoader
// then creates and initializes each [Module] class not marked OnDemand.
DependencyInjection.Register(assemblies);
ModuleLoader.Start(assemblies);

// The info's Type string is also the key of the banner's factory, so the catalogue entry leads
// straight to the factory used on the next step.
var info = DependencyInjection.Container.ResolveKeyed<IControlInfo>("BannerInfo");
Console.WriteLine($"catalogue: {info.ControlName}, {info.Tooltip}, {info.Type}, thumbnail {info.ThumbnailTexture.name}");

// Create returns an IControl. The cast holds only if the factory under that key builds a
// BannerControl.
var banner = (BannerControl.BannerControl)DependencyInjection.Container.ResolveKeyed<IControlFactory>(info.Type).Create();
var thumbview = banner.ThumbviewControl;
Console.WriteLine($"created: {banner.gameObject.name} with thumb view on {thumbview.gameObject.name} (Lbtn on {thumbview.Lbtn.gameObject.name}, Rbtn on {thumbview.Rbtn.gameObject.name}), pagination on {banner.PaginationControl.gameObject.name}");

// The editor is found by a CustomEditor attribute naming the banner's own type. First throws if no
// class in either assembly carries one.
var editorType = assemblies.SelectMany(a => a.GetTypes()).First(t => t.GetCustomAttribute<CustomEditorAttribute>()?.Type == banner.GetType());
var editor = (Editor)Activator.CreateInstance(editorType);
// InspectorObject wraps the banner, so FindProperty reads and writes its public properties by
// reflection.
editor.inspectorObject = new InspectorObject(banner);
editor.OnStart();
Console.WriteLine($"{editorType.Name} opened; pagination hides: {string.Join(", ", banner.PaginationControl.HiddenProperties)}");
foreach (Banner.BannerWindowType windowType in Enum.GetValues(typeof(Banner.BannerWindowType)))
{
	// Each pass sets WindowType on the banner and then redraws, so the internal flags printed
	// reflect that window type.
	editor.inspectorObject.FindProperty("WindowType").Value = windowType;
	editor.OnInspectorGUI();
	Console.WriteLine($"internal: thumb view {thumbview.IsInternalControl}, pagination {banner.PaginationControl.IsInternalControl}");
}

// Apply replaces the sprite group's list and then runs the callback given to SetApplyCallback, if
// one was set.
banner.ListSprites.Apply(new Sprite { name = "page1" }, new Sprite { name = "page2" }, new Sprite { name = "page3" });
// With three sprites, 2 names the last page. In the Banner stub, an index outside 0..2 leaves the
// page unchanged.
banner.JumpToPage(2);
Console.WriteLine($"sprites: {string.Join(", ", banner.SpritesData.Select(s => s.name))}; page {banner.GetComponent<Banner>().CurrentPage}");

// The suite is keyed by the control's Type. SkinSuiteBase.Apply stores itself as the root
// Control's Skin before OnApply runs.
DependencyInjection.Container.ResolveKeyed<SkinSuiteBase>(banner.GetType()).Apply(banner.gameObject);
foreach (var button in new[] { thumbview.Rbtn, thumbview.Lbtn })
{
	// The cast assumes each button's skin is a UnityButtonSkinSuite.
	var define = ((UnityButtonSkinSuite)button.Skin).ButtonSkinDefine;
	Console.WriteLine($"{button.gameObject.name} wears: {define.Normal}, {define.Pressed}, {define.Disable}, {define.Highlight}");
}
Console.WriteLine($"{banner.PaginationControl.gameObject.name} wears: {banner.PaginationControl.Skin.GetType().Name}");
