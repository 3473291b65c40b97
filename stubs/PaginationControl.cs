// Stand-in for the pagination plug-in that the banner mounts: its control, factory and skin suite.
using Autofac;
using Common._3dpControl;
using UICommon._3dpControl;
using UnityEngine;

namespace PaginationControl
{
	public class PaginationControl : Control
	{
	}

	[Register(typeof(IControlFactory), "PaginationControl")]
	public class PaginationFactory : IControlFactory
	{
		public IControl Create()
		{
			return this.Mount(new GameObject("Pagination"));
		}

		public IControl Mount(GameObject controlTemplate)
		{
			return controlTemplate.AddComponentAndInitialize<PaginationControl>();
		}
	}

	public class PaginationSkinSuite : SkinSuiteBase
	{
		public override string DefaultIdentifier { get; set; }

		protected override void OnApply(GameObject target)
		{
		}
	}
}
