using System;
using System.Collections.Generic;

namespace Game
{
	/// <summary>
	/// The artifacts of the event mode, saved under their own ids.
	/// </summary>
	public class EventArtifacts : Artifacts
	{
		public EventArtifacts(Serializer save, bool isPlainData) : base(save, isPlainData)
		{
		}

		protected override string GetGeneralSaveID()
		{
			return "EventArtifactsSave";
		}

		protected override string GetDictionarySaveIDPrefix()
		{
			return "EventArtifacts";
		}

		/// <summary>
		/// The bundles through which the running event's artifacts are bought: those that its rows
		/// of the event artifact sheet name as their purchase.
		/// </summary>
		public List<BundleId> GetWantedBundleIds()
		{
			List<BundleId> ids = new List<BundleId>();
			string contextName = gameModeParent != null ? gameModeParent.contextName : null;
			foreach (Google2u.EventArtifactsRow row in Google2u.EventArtifacts.Instance.Rows)
			{
				BundleId id;
				if (row._EventType == contextName && Enum.TryParse<BundleId>(row._PurchaseDefinition, out id))
				{
					ids.Add(id);
				}
			}
			return ids;
		}
	}
}
