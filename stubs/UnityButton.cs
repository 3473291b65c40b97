// Stand-in for the button plug-in that the banner's thumb view mounts: its control, factory and skin suite.
using Autofac;
using Common._3dpControl;
using UICommon._3dpControl;
using UnityEngine;

namespace UnityButton
{
	public class UnityButton : Control
	{
	}

	[Register(typeof(IControlFactory), "UnityButton")]
	public class UnityButtonFactory : IControlFactory
	{
		public IControl Create()
		{
			return this.Mount(new GameObject("UnityButton"));
		}

		public IControl Mount(GameObject controlTemplate)
		{
			return controlTemplate.AddComponentAndInitialize<UnityButton>();
		}
	}

	public class UnityButtonSkinSuite : SkinSuiteBase
	{
		public override string DefaultIdentifier { get; set; }

		public ButtonSkinDefine ButtonSkinDefine { get; } = new ButtonSkinDefine();

		protected override void OnApply(GameObject target)
		{
		}
	}

	public class ButtonSkinDefine
	{
		public string Normal;
		public string Pressed;
		public string Disable;
		public string Highlight;
	}
}
