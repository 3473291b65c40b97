/*
 * Mounts a thumbnail view on a template. Mount adds a ThumbviewControl, mounts the Lbtn and Rbtn
 * children through the factory registered as UnityButton, and stores the results as the arrow
 * buttons. Create returns null.
 */
using Autofac;
using Common._3dpControl;
using Tomato.Exceptions;
using UICommon._3dpControl;
using UnityEngine;

namespace BannerControl
{
	[Register(typeof(IControlFactory), "ThumbviewControl")]
	public class ThumbviewFactory : IControlFactory
	{
		public IControl Create()
		{
			return null;
		}

		public IControl Mount(GameObject controlTemplate)
		{
			if (controlTemplate == null)
			{
				throw new System.ArgumentNullException("controlTemplate");
			}

			var btnL = controlTemplate.transform.Find("Lbtn").gameObject;//左
			var btnR = controlTemplate.transform.Find("Rbtn").gameObject;//右

			// The control is added before the buttons are mounted, so a failing button factory
			// leaves it on the template with unset arrow fields.
			var thumbview = controlTemplate.AddComponentAndInitialize<ThumbviewControl>();
			var lbuttonControl = this.MountButton(btnL);
			var rbuttonControl = this.MountButton(btnR);
			thumbview.Lbtn = lbuttonControl as UnityButton.UnityButton;
			thumbview.Rbtn = rbuttonControl as UnityButton.UnityButton;
			return thumbview;
		}

		private IControl MountButton(GameObject controlTemplate)
		{
			var resolveButton = Autofac.DependencyInjection.Container.ResolveKeyed<IControlFactory>("UnityButton");
			if (resolveButton == null)
			{
				throw new NotFoundComponentException("controlFactory");
			}
			return resolveButton.Mount(controlTemplate);
		}
	}
}
