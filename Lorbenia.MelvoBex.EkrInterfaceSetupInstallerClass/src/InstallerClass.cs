/*
 * Installer component, found through RunInstaller(true), that prepares and cleans up an installed
 * application folder. Install stores the target folder from the DP_TargetDir context parameter
 * under the "TargetDir" key; Commit and OnBeforeUninstall read that same key from the saved state.
 * Commit grants the built-in Users group Modify rights on that folder and on a Log subfolder it
 * creates, then turns on logging in Main.config and points it at that subfolder. canonicalizeDacl
 * puts each folder's access list into canonical order before a rule is added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;

namespace Lorbenia.MelvoBex.EkrInterfaceSetupInstallerClass
{
	[RunInstaller(true)]
	public class InstallerClass : Installer
	{
		#region Private Attributes

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Public Methods

		public InstallerClass()
		{
			InitializeComponent();
		}

		public override void Install(IDictionary stateSaver)
		{
			base.Install (stateSaver);
			// If DP_TargetDir was not passed, the indexer yields null and ToString throws, which
			// fails the install before anything is recorded.
			stateSaver.Add("TargetDir", @Context.Parameters["DP_TargetDir"].ToString());

		}

		public override void Commit(IDictionary savedState)
		{
			base.Commit (savedState);
			// Any failure in the steps below is rethrown as InstallException carrying the full
			// exception text, so Commit fails instead of silently leaving the folder half
			// configured.
			try
			{
				// Built-in SIDs need no domain SID, hence null.
				System.Security.Principal.SecurityIdentifier sid = new 
					System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.BuiltinUsersSid, null);
				System.Security.AccessControl.DirectorySecurity dirSec = 
					System.IO.Directory.GetAccessControl(savedState["TargetDir"].ToString());
				// ContainerInherit plus ObjectInherit with PropagationFlags.None lets the folder,
				// its subfolders and its files all inherit Modify.
				System.Security.AccessControl.FileSystemAccessRule accRule = 
					new System.Security.AccessControl.FileSystemAccessRule(sid, System.Security.AccessControl.FileSystemRights.Modify, 
					System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit, 
					System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow);
				// AddAccessRule expects the access rules in canonical order, so the list is
				// reordered first.
				canonicalizeDacl(dirSec);
				dirSec.AddAccessRule(accRule);
				System.IO.Directory.SetAccessControl(savedState["TargetDir"].ToString(), dirSec);
				//Log	
				string strLogFilePath = System.IO.Path.Combine(savedState["TargetDir"].ToString(), "Log");
				// CreateDirectory does nothing if Log already exists, so a repeated Commit does
				// not fail here.
				System.IO.Directory.CreateDirectory(strLogFilePath);
				dirSec = System.IO.Directory.GetAccessControl(strLogFilePath);
				accRule = new System.Security.AccessControl.FileSystemAccessRule(sid, System.Security.AccessControl.FileSystemRights.Modify, 
					System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit, 
					System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow);
				canonicalizeDacl(dirSec);
				dirSec.AddAccessRule(accRule);
				System.IO.Directory.SetAccessControl(strLogFilePath, dirSec);
				//update console app config log path
				string pathConfigFile = System.IO.Path.Combine(savedState["TargetDir"].ToString(), "Main.config");
				if (System.IO.File.Exists(pathConfigFile))
				{
					System.IO.FileInfo objFileInfo = new System.IO.FileInfo(pathConfigFile);
					// The read-only flag is cleared so that Save below can overwrite the file.
					objFileInfo.IsReadOnly = false;
					System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
					// Keeps the file's original spacing and indentation when it is saved again.
					xmlDoc.PreserveWhitespace = true;
					xmlDoc.Load(pathConfigFile);
					//change the log path
					System.Xml.XmlNode xmlnode = xmlDoc.SelectSingleNode("//EnableLog");
					xmlnode.InnerText = "true";
					xmlnode = xmlDoc.SelectSingleNode("//LogPath");
					xmlnode.InnerText = strLogFilePath;
					xmlDoc.Save(pathConfigFile);
				}
			}
			catch(Exception ex)
			{
				throw new System.Configuration.Install.InstallException(ex.ToString());
			}
		}

		protected override void OnBeforeUninstall(IDictionary savedState)
		{
			base.OnBeforeUninstall (savedState);
			// These paths are built outside the try, so a missing TargetDir entry still raises an
			// error. Only deletion errors are ignored.
			string logsDir = System.IO.Path.Combine(savedState["TargetDir"].ToString(), "Log");
			string dialsFile = System.IO.Path.Combine(savedState["TargetDir"].ToString(), "Dials.xml");
			try
			{
				// Deletion failures are swallowed so that uninstall continues even if a file is
				// locked.
				if (System.IO.File.Exists(dialsFile))
					System.IO.File.Delete(dialsFile);
				// The recursive delete removes the log files along with the folder.
				if (System.IO.Directory.Exists(logsDir))
					System.IO.Directory.Delete(logsDir, true);
			}
			catch {}
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Disposes the component container created in InitializeComponent, but only when called
		/// from Dispose().
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Private Methods
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Rebuilds the DACL in canonical order: explicit deny, explicit deny-object, explicit
		/// allow, explicit allow-object, then inherited entries. The result is written back only to
		/// the in-memory objectSecurity. The caller must still apply it with SetAccessControl.
		/// </summary>
		private void canonicalizeDacl(System.Security.AccessControl.NativeObjectSecurity objectSecurity)
        {
            if (objectSecurity == null)
                throw new ArgumentNullException("objectSecurity");
            // A list that is already canonical is left untouched.
            if (objectSecurity.AreAccessRulesCanonical)
                return;
            System.Security.AccessControl.RawSecurityDescriptor descriptor = new System.Security.AccessControl.RawSecurityDescriptor(objectSecurity.GetSecurityDescriptorSddlForm(System.Security.AccessControl.AccessControlSections.Access));
            List<System.Security.AccessControl.CommonAce> listAccessDenied = new List<System.Security.AccessControl.CommonAce>();
            List<System.Security.AccessControl.CommonAce> listAccessDeniedObject = new List<System.Security.AccessControl.CommonAce>();
            List<System.Security.AccessControl.CommonAce> listInherited = new List<System.Security.AccessControl.CommonAce>();
            List<System.Security.AccessControl.CommonAce> listAccessAllowed = new List<System.Security.AccessControl.CommonAce>();
            List<System.Security.AccessControl.CommonAce> listAccessAllowedObject = new List<System.Security.AccessControl.CommonAce>();
            System.Security.AccessControl.AceEnumerator enumerator = descriptor.DiscretionaryAcl.GetEnumerator();
            while (enumerator.MoveNext())
            {
                System.Security.AccessControl.CommonAce ace = (System.Security.AccessControl.CommonAce)enumerator.Current;
                // An inherited ACE goes to the end whatever its type, keeping its original
                // relative order.
                if ((ace.AceFlags & System.Security.AccessControl.AceFlags.Inherited) == System.Security.AccessControl.AceFlags.Inherited)
                {
                    listInherited.Add(ace);
                    continue;
                }
                // ACE types other than these four are not collected. The count check below detects
                // that case.
                switch (ace.AceType)
                {
                    case System.Security.AccessControl.AceType.AccessAllowed:
                        listAccessAllowed.Add(ace);
                        break;
                    case System.Security.AccessControl.AceType.AccessDenied:
                        listAccessDenied.Add(ace);
                        break;
                    case System.Security.AccessControl.AceType.AccessAllowedObject:
                        listAccessAllowedObject.Add(ace);
                        break;
                    case System.Security.AccessControl.AceType.AccessDeniedObject:
                        listAccessDeniedObject.Add(ace);
                        break;
                }
            }
            // The delegates below capture this one counter, so each list continues where the
            // previous one stopped.
            int aceIndex = 0;
            System.Security.AccessControl.RawAcl newDacl = new System.Security.AccessControl.RawAcl(descriptor.DiscretionaryAcl.Revision, descriptor.DiscretionaryAcl.Count);
            listAccessDenied.ForEach(delegate(System.Security.AccessControl.CommonAce x)
            {
                newDacl.InsertAce(aceIndex++, x);
            });
            listAccessDeniedObject.ForEach(delegate(System.Security.AccessControl.CommonAce x)
            {
                newDacl.InsertAce(aceIndex++, x);
            });
            listAccessAllowed.ForEach(delegate(System.Security.AccessControl.CommonAce x)
            {
                newDacl.InsertAce(aceIndex++, x);
            });
            listAccessAllowedObject.ForEach(delegate(System.Security.AccessControl.CommonAce x)
            {
                newDacl.InsertAce(aceIndex++, x);
            });
            listInherited.ForEach(delegate(System.Security.AccessControl.CommonAce x)
            {
                newDacl.InsertAce(aceIndex++, x);
            });
            // For example, five ACEs with one of an unlisted type give aceIndex 4. Because 4
            // differs from 5, the method throws instead of dropping that entry.
            if (aceIndex != descriptor.DiscretionaryAcl.Count)
                throw new Exception("The DACL cannot be canonicalized since it would potentially result in a loss of information");
            descriptor.DiscretionaryAcl = newDacl;
            // Only the Access section is replaced, so the owner, group and audit parts of
            // objectSecurity stay as they were.
            objectSecurity.SetSecurityDescriptorSddlForm(descriptor.GetSddlForm(System.Security.AccessControl.AccessControlSections.Access), System.Security.AccessControl.AccessControlSections.Access);
        }
        #endregion
	}
}
