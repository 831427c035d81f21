/*
 * Sends a project account's reseller list to a license web service, or refreshes it from there, on
 * a background thread started through BThread. Each async entry point returns false without
 * starting when busy or when the list is null, and otherwise queues its thread method and returns
 * true. Each thread method raises OnResellerChanges_Start, works with a service created by
 * GlobalSettings and disposed afterwards, then raises OnResellerChanges_End with error text or
 * null. The list reference is read from the account once, in the constructor, and the save thread
 * edits those records and sorts that list.
 */
using System;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Web.Services;
using System.Collections.Generic;

using System.Windows.Forms;

using ValraVel;
using ValraVel.AppSettings;
using ValraVel.ItpServiceWebSide;
using ValraVel.Message;
using ValraVel.Project;
using ValraVel.Project.ReportsAndExceptions;

namespace ValraVel.AppItpServiceWebSide.ServerUpdate
{
	///<summary>Description of ServerUpdate_Resellers</summary>
	internal class ServerUpdate_Resellers : ServerUpdate_Base
	{
		readonly List<ResellerDetails> _listResellers;
		readonly GlobalSettings _gSettings;
		readonly ProjectManager _projectMan;

		#region Events & delegates
		public event ChangesStart_Handler OnResellerChanges_Start;
		public event ChangesEnd_Handler OnResellerChanges_End;
		#endregion

		public ServerUpdate_Resellers(ProjectManager projectMan, GlobalSettings gSettings)
		{
			_projectMan = projectMan;
			_gSettings = gSettings;
			_listResellers = _projectMan.Account.Resellers;
		}

		public bool ResellerSave_Async()
		{
			if (IsBusy)
				return false;

			if (_listResellers == null)
				return false;

			// An empty list also returns false, since there is nothing to send.
			if (_listResellers.Count == 0)
				return false;

			BThread.RunAsync(ResellerSave_Thread);
			return true;
		}

		private void ResellerSave_Thread()
		{
			// do thread
			if (OnResellerChanges_Start != null)
				OnResellerChanges_Start();

			string stError = null;
			string stCallError;
			Guid? guidID;

			using (AppItpService_WebSide srv = _gSettings.CreateLicenseService())
				try
				{
					// Records without a GuidID are new and get added; records that have one are
					// sent only when flagged for update, and the rest are skipped.
					foreach (ResellerDetails srec in _listResellers)
						if (srec.GuidID == null)
						{
							srv.Reseller_Add(_projectMan.Account.Login, _projectMan.Account.Password, srec.ToServer(), out guidID, out stCallError);
							// A later call that succeeds does not clear the error of an earlier one.
							if (!string.IsNullOrEmpty(stCallError))
								stError = stCallError;
							// Storing the server-assigned id makes the next save edit this record
							// instead of adding it again.
							if (guidID != null)
								srec.GuidID = guidID;
						}
						else
							if (srec.IsUpdateRequired)
							{
								srv.Reseller_Edit(_projectMan.Account.Login, _projectMan.Account.Password, srec.ToServer(), out stCallError);
								// The flag stays set when the edit comes back with an error, so the
								// next save sends it again.
								if (string.IsNullOrEmpty(stCallError))
									srec.IsUpdateRequired = false;
								else
									stError = stCallError;
							}
					// The sort runs only when the loop finishes; an exception stops the loop and
					// its message replaces any earlier call error.
					_listResellers.Sort(new ResellerDetails.SortByName());
				}
				catch (System.Exception e)
				{
					stError = e.Message;
				}

			// stError is null when every call succeeded, otherwise the most recent error text.
			if (OnResellerChanges_End != null)
			    OnResellerChanges_End(stError);
		}

		public bool ResellerUpdate_Async()
		{
			if (BThread.IsBusy)
				return false;
			if (_listResellers == null)
				return false;

			BThread.RunAsync(ResellerUpdate_Thread);
			return true;
		}

		private void ResellerUpdate_Thread()
		{
			// do thread
			if (OnResellerChanges_Start != null)
				OnResellerChanges_Start();

			string stError = null;

			// UpdateResellers' error text goes straight to the end event once the service is
			// disposed.
			using (AppItpService_WebSide service = _gSettings.CreateLicenseService())
				_projectMan.Account.UpdateResellers(service, out stError);

			if (OnResellerChanges_End != null)
				OnResellerChanges_End(stError);
		}
	} // eof ServerUpdate_Resellers
} // eof ValraVel.AppItpServiceWebSide.ServerUpdate
