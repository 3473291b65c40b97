/*
 * Module entry for Banner, loaded without waiting for demand, that only logs its initialization.
 */
using Tomato.Modularity;
using UnityEngine;

namespace BannerControl
{
	[Module(ModuleName = "Banner", OnDemand = false)]
	public class BannerModule : IModule
	{
		#region Public Method
		public void Initialize(object parameter)
		{
			Debug.Log("Module <Banner> Initialize");
		}

		#endregion
	}
}
