using System;
using System.IO;
using Autofac;
using BannerControl;
using Common;
using Common._3dpControl;
using Inspector;
using MeldeLor.UI;
using PaginationControl;
using Tomato.Modularity;
using UICommon._3dpControl;
using UnityButton;
using UnityEngine;
using Xunit;

namespace BannerTests
{
	public class BannerTests
	{
		/// <summary>
		/// Scanning the assembly of Control as well lets the button and pagination factories and
		/// suites resolve beside the plug-in's own.
		/// </summary>
		private static readonly System.Reflection.Assembly[] Assemblies = { typeof(BannerFactory).Assembly, typeof(Control).Assembly };

		public BannerTests()
		{
			// xUnit makes a new instance for each test, so the static Container is rebuilt before
			// every one.
			DependencyInjection.Register(Assemblies);
		}

		#region Helpers
		private static BannerControl.BannerControl CreateBanner()
		{
			// Same route as the designer: the info's Type is the key of the banner factory.
			var info = DependencyInjection.Container.ResolveKeyed<IControlInfo>("BannerInfo");
			return (BannerControl.BannerControl)DependencyInjection.Container.ResolveKeyed<IControlFactory>(info.Type).Create();
		}

		private static BannerControlEditor OpenEditor(BannerControl.BannerControl banner)
		{
			// OnStart runs straight after inspectorObject is set, since the editor works on that
			// object.
			var editor = new BannerControlEditor { inspectorObject = new InspectorObject(banner) };
			editor.OnStart();
			return editor;
		}
		#endregion

		#region 1. Module
		[Fact]
		public void ModuleStartLogsInitialize()
		{
			var output = new StringWriter();
			var console = Console.Out;
			// Console output is captured in a StringWriter. The finally block restores the old
			// writer even if Start throws, so later tests print normally.
			Console.SetOut(output);
			try
			{
				ModuleLoader.Start(Assemblies);
			}
			finally
			{
				Console.SetOut(console);
			}
			// The module's Initialize is expected to write this line.
			Assert.Contains("Module <Banner> Initialize", output.ToString());
		}
		#endregion

		#region 2. Register and list
		[Fact]
		public void RegisterKeysResolveThePluginAndInfoTypeResolvesItsFactory()
		{
			var container = DependencyInjection.Container;
			var info = container.ResolveKeyed<IControlInfo>("BannerInfo");
			Assert.IsType<BannerInfo>(info);
			// A tuple compares name and tooltip in one assertion.
			Assert.Equal(("轮播", "轮播控件"), (info.ControlName, info.Tooltip));
			Assert.IsType<BannerFactory>(container.ResolveKeyed<IControlFactory>(info.Type));
			Assert.IsType<ThumbviewFactory>(container.ResolveKeyed<IControlFactory>(ThumbviewInfo.ControlType));
			// Skin suites are keyed by a Type object, not a string.
			Assert.IsType<BannerSkinSuite>(container.ResolveKeyed<SkinSuiteBase>(typeof(BannerControl.BannerControl)));
		}
		#endregion

		#region 3. Create a banner
		[Fact]
		public void CreateMountsSubControlsOnTheTemplate()
		{
			var banner = CreateBanner();
			var root = banner.gameObject.transform;
			// Find walks direct children by name. These check that each sub-control was mounted on
			// the template's existing child, not on a new object.
			Assert.Same(root.Find("Pagination").gameObject, banner.PaginationControl.gameObject);
			Assert.Same(root.Find("ThumbView").gameObject, banner.ThumbviewControl.gameObject);
			Assert.Same(root.Find("ThumbView/Lbtn").gameObject, banner.ThumbviewControl.Lbtn.gameObject);
			Assert.Same(root.Find("ThumbView/Rbtn").gameObject, banner.ThumbviewControl.Rbtn.gameObject);
		}

		[Fact]
		public void MountRejectsNullOrIncompleteTemplates()
		{
			// A null template must give ArgumentNullException. A bare GameObject without the
			// expected children ends in NullReferenceException.
			Assert.Throws<ArgumentNullException>(() => new BannerFactory().Mount(null));
			Assert.Throws<ArgumentNullException>(() => new ThumbviewFactory().Mount(null));
			Assert.Throws<NullReferenceException>(() => new BannerFactory().Mount(new GameObject("Banner")));
			Assert.Throws<NullReferenceException>(() => new ThumbviewFactory().Mount(new GameObject("ThumbView")));
		}
		#endregion

		#region 4. Inspector
		[Fact]
		public void OnStartHidesAmountOnThePagination()
		{
			var banner = CreateBanner();
			OpenEditor(banner);
			Assert.Contains("Amount", banner.PaginationControl.HiddenProperties);
		}

		[Theory]
		[InlineData(Banner.BannerWindowType.SingleWindow, true, false)]
		[InlineData(Banner.BannerWindowType.MultilWindow, true, false)]
		[InlineData(Banner.BannerWindowType.Pagination, false, true)]
		public void InspectorGuiFlagsInternalControlsPerWindowType(Banner.BannerWindowType windowType, bool thumbview, bool pagination)
		{
			var banner = CreateBanner();
			var editor = OpenEditor(banner);
			editor.inspectorObject.FindProperty("WindowType").Value = windowType;
			editor.OnInspectorGUI();
			var thumb = banner.ThumbviewControl;
			// SingleWindow and MultilWindow expect the thumb view and both buttons internal and
			// pagination not; Pagination expects the reverse.
			Assert.Equal(new[] { thumbview, thumbview, thumbview }, new[] { thumb.IsInternalControl, thumb.Lbtn.IsInternalControl, thumb.Rbtn.IsInternalControl });
			Assert.Equal(pagination, banner.PaginationControl.IsInternalControl);
		}

		[Fact]
		public void InspectorValuesReachBannerAndThumbScrollview()
		{
			var banner = CreateBanner();
			var inspector = OpenEditor(banner).inspectorObject;
			inspector.FindProperty("WindowType").Value = Banner.BannerWindowType.Pagination;
			inspector.FindProperty("AxisType").Value = AxisType.Vertical;
			// The banner control's names differ from the widget's fields: LoopBanner is expected
			// to reach LoopPlay, and BannerMultilPageType to reach MultilPageType.
			inspector.FindProperty("LoopBanner").Value = true;
			inspector.FindProperty("BannerMultilPageType").Value = Banner.BannerMultilPageType.Three;
			// This inspector wraps the thumb view control itself. Step and ItemSize are expected
			// on the ThumbScrollview of the same GameObject.
			var thumbInspector = new InspectorObject(banner.ThumbviewControl);
			thumbInspector.FindProperty("Step").Value = 3;
			thumbInspector.FindProperty("ItemSize").Value = new Vector2(40, 30);

			var widget = banner.GetComponent<Banner>();
			Assert.Equal((Banner.BannerWindowType.Pagination, AxisType.Vertical, true, Banner.BannerMultilPageType.Three),
				(widget.WindowType, widget.AxisType, widget.LoopPlay, widget.MultilPageType));
			var scrollview = banner.ThumbviewControl.GetComponent<ThumbScrollview>();
			// ItemSize is compared by its x and y floats, 40 and 30.
			Assert.Equal((3, 40f, 30f), (scrollview.Step, scrollview.ItemSize.x, scrollview.ItemSize.y));
		}

		[Fact]
		public void SetInternalRejectsNull()
		{
			// The editor needs no inspector object for this check.
			Assert.Throws<ArgumentNullException>(() => new BannerControlEditor().SetInternal(null, true));
		}
		#endregion

		#region 5. Sprites and pages
		[Fact]
		public void AppliedSpritesBecomeTheBannersAndJumpTurnsIt()
		{
			var banner = CreateBanner();
			var sprites = new[] { new Sprite { name = "a" }, new Sprite { name = "b" }, new Sprite { name = "c" } };
			// The stub Apply swaps the list and then calls back, so the banner's sprites are
			// expected to match these three in order.
			banner.ListSprites.Apply(sprites);
			banner.JumpToPage(2);
			Assert.Equal(sprites, banner.GetComponent<Banner>().Sprites);
			Assert.Equal(2, banner.GetComponent<Banner>().CurrentPage);
		}
		#endregion

		#region 6. Skin
		[Fact]
		public void RegisteredSkinDressesButtonsAndPagination()
		{
			var banner = CreateBanner();
			// This is the suite registered under BannerControl's type, resolved the way the
			// designer does it.
			var suite = DependencyInjection.Container.ResolveKeyed<SkinSuiteBase>(banner.GetType());
			suite.Apply(banner.gameObject);
			var right = (UnityButtonSkinSuite)banner.ThumbviewControl.Rbtn.Skin;
			var left = (UnityButtonSkinSuite)banner.ThumbviewControl.Lbtn.Skin;
			// The right button takes the Nextview names and the left one the Preview names.
			Assert.Equal(("BannerNextviewNormal", "BannerNextviewPressed", "BannerNextviewDisable", "BannerNextviewHighlighted"),
				(right.ButtonSkinDefine.Normal, right.ButtonSkinDefine.Pressed, right.ButtonSkinDefine.Disable, right.ButtonSkinDefine.Highlight));
			Assert.Equal(("BannerPreviewNormal", "BannerPreviewPressed", "BannerPreviewDisable", "BannerPreviewHighlighted"),
				(left.ButtonSkinDefine.Normal, left.ButtonSkinDefine.Pressed, left.ButtonSkinDefine.Disable, left.ButtonSkinDefine.Highlight));
			Assert.Equal(suite.DefaultIdentifier, right.DefaultIdentifier);
			Assert.IsType<PaginationSkinSuite>(banner.PaginationControl.Skin);
		}

		[Fact]
		public void ChangedSkinDefineReachesTheButtons()
		{
			var banner = CreateBanner();
			var suite = new BannerSkinSuite();
			// Values changed before Apply are expected to reach the button suites.
			suite.BannerSkinDefine.BannerNextviewNormal = "next.png";
			suite.BannerSkinDefine.BannerPreviewPressed = "prev-pressed.png";
			suite.Apply(banner.gameObject);
			Assert.Equal("next.png", ((UnityButtonSkinSuite)banner.ThumbviewControl.Rbtn.Skin).ButtonSkinDefine.Normal);
			Assert.Equal("prev-pressed.png", ((UnityButtonSkinSuite)banner.ThumbviewControl.Lbtn.Skin).ButtonSkinDefine.Pressed);
		}
		#endregion

		#region 7. BannerInspector
		[Fact]
		public void BindRejectsNullAndTakesABanner()
		{
			var inspector = new GameObject("Inspector").AddComponent<BannerInspector>();
			Assert.Throws<ArgumentNullException>(() => inspector.Bind(null));
			// Record.Exception returns null when the call throws nothing.
			Assert.Null(Record.Exception(() => inspector.Bind(CreateBanner())));
		}
		#endregion
	}
}
