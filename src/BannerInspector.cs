/*
 * Holds a BannerControl reference set through Bind, which rejects null.
 */
using MeldeLor.UI;
using UnityEngine;

namespace BannerControl
{
	public class BannerInspector: MonoBehaviour
	{
		#region Public Method
		public void Bind(BannerControl proxy)
		{
			if (proxy == null)
				throw new System.ArgumentNullException("proxy");

			this._proxy = proxy;
		}
		#endregion

		#region Private Field
		private BannerControl _proxy;
		#endregion
	}
}
