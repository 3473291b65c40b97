/*
 * Builds a banner control from a template GameObject. Create gets a template from BannerCreator
 * and hands it to Mount. Mount mounts the Pagination and ThumbView children through the factories
 * registered under those keys in the Autofac container. It then adds a BannerControl to the root
 * and stores the two child controls on it.
 */
using Autofac;
using Common._3dpControl;
using MeldeLor.UI;
using PaginationControl;
using Tomato.Exceptions;
using UICommon._3dpControl;
using UnityEngine;

namespace BannerControl
{
	[Register(typeof(IControlFactory), "BannerControl")]
	public class BannerFactory : IControlFactory
	{
		#region Public Method

		public IControl Create()
		{
			var creator = new BannerCreator();
			var controlTemplate = creator.Create();
			return this.Mount(controlTemplate);
		}

		public IControl Mount(GameObject controlTemplate)
		{
			if (controlTemplate == null)
			{
				throw new System.ArgumentNullException("controlTemplate");
			}

			// Transform.Find returns null for a missing child, so a template without either child
			// throws a NullReferenceException here, before anything is mounted.
			var conPagination = controlTemplate.transform.Find("Pagination").gameObject;//指视图
			var conThumbview = controlTemplate.transform.Find("ThumbView").gameObject;//指视图

			var paginationControl = this.MountPagination(conPagination);
			var thumbviewControl = this.MountThumbviewControl(conThumbview);

			var banner = controlTemplate.AddComponentAndInitialize<BannerControl>();
			// The as casts leave a field null if a resolved factory returns some other IControl
			// type.
			banner.PaginationControl = paginationControl as PaginationControl.PaginationControl;
			banner.ThumbviewControl = thumbviewControl as ThumbviewControl;

			return banner;
		}

		private IControl MountPagination(GameObject controlTemplate)
		{
			// A null result from the keyed lookup is reported as NotFoundComponentException.
			var resolvePagination = Autofac.DependencyInjection.Container.ResolveKeyed<IControlFactory>("PaginationControl");

			if (resolvePagination == null)
			{
				throw new NotFoundComponentException("controlFactory");
			}
			return resolvePagination.Mount(controlTemplate);
		}

		private IControl MountThumbviewControl(GameObject controlTemplate)
		{
			var resolveControl = Autofac.DependencyInjection.Container.ResolveKeyed<IControlFactory>("ThumbviewControl");
			if (resolveControl == null)
			{
				throw new NotFoundComponentException("controlFactory");
			}

			return resolveControl.Mount(controlTemplate);
		}

		#endregion
	}
}
