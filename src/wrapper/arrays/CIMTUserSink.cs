/*
 * Turns native user-account events into virtual managed methods that a subclass overrides. Five
 * event kinds (add, update, delete, clean, sync) arrive through the base class's delegates and the
 * overridden Native methods here. Nine more (login, logout, archive, restore and five hooks) are
 * bound in this constructor and appended when RegisterSink calls the base RegisterNative. On
 * methods only observe events. Hook methods return an MTRetCode, which is cast to uint and handed
 * back. Every callback logs exceptions through Debug.WriteLine, which stays compiled because DEBUG
 * is defined here.
 */
#define DEBUG
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;

namespace QuasaVo.MT5CommonAPI
{
	public partial class CIMTUserSink : UserSinkBase
	{
		/// <summary>
		/// Login and logout carry the client address as a null-terminated UTF-16 string and the
		/// connection type as a raw number.
		/// </summary>
		private unsafe delegate void LoginDelegate(char* ip, IMTUser* user, uint type);

		private unsafe delegate void LogoutDelegate(char* ip, IMTUser* user, uint type);

		private unsafe delegate void ArchiveDelegate(IMTUser* user);

		private unsafe delegate void RestoreDelegate(IMTUser* user);

		/// <summary>
		/// Hook signatures return uint so the managed MTRetCode can be handed back as a plain
		/// number.
		/// </summary>
		private unsafe delegate uint HookAddDelegate(IMTUser* user);

		private unsafe delegate uint HookUpdateDelegate(IMTUser* prev, IMTUser* user);

		private unsafe delegate uint HookDeleteDelegate(IMTUser* user);

		private unsafe delegate uint HookLoginDelegate(char* ip, IMTUser* user, uint type);

		private unsafe delegate uint HookArchiveDelegate(IMTUser* user);

		/// <summary>
		/// Keeping each delegate in a field keeps it reachable as long as this sink object lives,
		/// not only during the registration call.
		/// </summary>
		private LoginDelegate m_login;

		private LogoutDelegate m_logout;

		private ArchiveDelegate m_archive;

		private RestoreDelegate m_restore;

		private HookAddDelegate m_hook_add;

		private HookUpdateDelegate m_hook_update;

		private HookDeleteDelegate m_hook_delete;

		private HookLoginDelegate m_hook_login;

		private HookArchiveDelegate m_hook_archive;

		/// <summary>
		/// Each field is bound to a method on this instance. Those methods call the virtual On or
		/// Hook methods, so a subclass override is what actually runs.
		/// </summary>
		public unsafe CIMTUserSink()
		{
			m_login = LoginNative;
			m_logout = LogoutNative;
			m_archive = ArchiveNative;
			m_restore = RestoreNative;
			m_hook_add = HookAddNative;
			m_hook_update = HookUpdateNative;
			m_hook_delete = HookDeleteNative;
			m_hook_login = HookLoginNative;
			m_hook_archive = HookArchiveNative;
		}

		/// <summary>
		/// The base puts its five delegates first, so these nine become zero-based entries 5 to 13
		/// of the fourteen passed to Module1.NewSink. Reordering them here changes the position
		/// each one takes.
		/// </summary>
		private MTRetCode RegisterNative()
		{
			return base.RegisterNative(m_login, m_logout, m_archive, m_restore, m_hook_add, m_hook_update, m_hook_delete, m_hook_login, m_hook_archive);
		}

		public MTRetCode RegisterSink()
		{
			return RegisterNative();
		}

		/// <summary>
		/// m_sink is null from construction until something assigns it, and null again after
		/// Release, so this can return null.
		/// </summary>
		public unsafe IMTUserSink* GetNative()
		{
			return (IMTUserSink*)m_sink;
		}

		public virtual void OnUserAdd(CIMTUser user)
		{
		}

		public virtual void OnUserUpdate(CIMTUser user)
		{
		}

		public virtual void OnUserDelete(CIMTUser user)
		{
		}

		public virtual void OnUserClean(ulong login)
		{
		}

		public virtual void OnUserLogin(string ip, CIMTUser user, CIMTUser.EnUsersConnectionTypes type)
		{
		}

		public virtual void OnUserSync()
		{
		}

		/// <summary>
		/// All default hooks return MT_RET_OK, so a subclass that overrides none of them answers
		/// every hook with that code.
		/// </summary>
		public virtual MTRetCode HookUserAdd(CIMTUser user)
		{
			return MTRetCode.MT_RET_OK;
		}

		public virtual MTRetCode HookUserUpdate(CIMTUser prev, CIMTUser user)
		{
			return MTRetCode.MT_RET_OK;
		}

		public virtual MTRetCode HookUserDelete(CIMTUser user)
		{
			return MTRetCode.MT_RET_OK;
		}

		public virtual MTRetCode HookUserLogin(string ip, CIMTUser user, CIMTUser.EnUsersConnectionTypes type)
		{
			return MTRetCode.MT_RET_OK;
		}

		public virtual void OnUserLogout(string ip, CIMTUser user, CIMTUser.EnUsersConnectionTypes type)
		{
		}

		public virtual void OnUserArchive(CIMTUser user)
		{
		}

		public virtual void OnUserRestore(CIMTUser user)
		{
		}

		public virtual MTRetCode HookUserArchive(CIMTUser user)
		{
			return MTRetCode.MT_RET_OK;
		}

		/// <summary>
		/// A null pointer is dropped without calling the override. Otherwise a new CIMTUser wraps
		/// the pointer on each call.
		/// </summary>
		protected override unsafe void AddNative(IMTUser* user)
		{
			if (user != null)
			{
				try
				{
					CIMTUser element = new CIMTUser(user);
					OnUserAdd(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
		}

		protected override unsafe void UpdateNative(IMTUser* user)
		{
			if (user != null)
			{
				try
				{
					CIMTUser element = new CIMTUser(user);
					OnUserUpdate(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
		}

		protected override unsafe void DeleteNative(IMTUser* user)
		{
			if (user != null)
			{
				try
				{
					CIMTUser element = new CIMTUser(user);
					OnUserDelete(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
		}

		/// <summary>
		/// Clean carries only a login number, so no wrapper or null check is needed.
		/// </summary>
		protected override void CleanNative(ulong login)
		{
			try
			{
				OnUserClean(login);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex);
			}
		}

		protected override void SyncNative()
		{
			try
			{
				OnUserSync();
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex);
			}
		}

		/// <summary>
		/// Both ip and user must be non-null, or the event is dropped. new string(char*) copies
		/// characters up to the first null. type is cast straight to EnUsersConnectionTypes, so an
		/// unnamed value such as 3 arrives as that bare number.
		/// </summary>
		protected unsafe void LoginNative(char* ip, IMTUser* user, uint type)
		{
			if (user != null && ip != null)
			{
				try
				{
					CIMTUser element = new CIMTUser(user);
					string address = new string(ip);
					OnUserLogin(address, element, (CIMTUser.EnUsersConnectionTypes)type);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
		}

		/// <summary>
		/// Applies the same checks and conversions as LoginNative, but routes to OnUserLogout.
		/// </summary>
		protected unsafe void LogoutNative(char* ip, IMTUser* user, uint type)
		{
			if (user != null && ip != null)
			{
				try
				{
					CIMTUser element = new CIMTUser(user);
					string address = new string(ip);
					OnUserLogout(address, element, (CIMTUser.EnUsersConnectionTypes)type);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
		}

		protected unsafe void ArchiveNative(IMTUser* user)
		{
			if (user != null)
			{
				try
				{
					CIMTUser element = new CIMTUser(user);
					OnUserArchive(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
		}

		protected unsafe void RestoreNative(IMTUser* user)
		{
			if (user != null)
			{
				try
				{
					CIMTUser element = new CIMTUser(user);
					OnUserRestore(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
		}

		/// <summary>
		/// Returns the override's code cast to uint. A null pointer, or an exception from
		/// HookUserAdd, yields MT_RET_OK instead.
		/// </summary>
		protected unsafe uint HookAddNative(IMTUser* user)
		{
			if (user != null)
			{
				try
				{
					CIMTUser element = new CIMTUser(user);
					return (uint)HookUserAdd(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
			return (uint)MTRetCode.MT_RET_OK;
		}

		protected unsafe uint HookUpdateNative(IMTUser* prev, IMTUser* user)
		{
			if (user != null)
			{
				try
				{
					CIMTUser previous = new CIMTUser(prev);
					CIMTUser element = new CIMTUser(user);
					return (uint)HookUserUpdate(previous, element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
			return (uint)MTRetCode.MT_RET_OK;
		}

		protected unsafe uint HookDeleteNative(IMTUser* user)
		{
			if (user != null)
			{
				try
				{
					CIMTUser element = new CIMTUser(user);
					return (uint)HookUserDelete(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
			return (uint)MTRetCode.MT_RET_OK;
		}

		/// <summary>
		/// A null ip or user skips HookUserLogin. That case and any exception both return
		/// MT_RET_OK.
		/// </summary>
		protected unsafe uint HookLoginNative(char* ip, IMTUser* user, uint type)
		{
			if (user != null && ip != null)
			{
				try
				{
					CIMTUser element = new CIMTUser(user);
					string address = new string(ip);
					return (uint)HookUserLogin(address, element, (CIMTUser.EnUsersConnectionTypes)type);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
			return (uint)MTRetCode.MT_RET_OK;
		}

		protected unsafe uint HookArchiveNative(IMTUser* user)
		{
			if (user != null)
			{
				try
				{
					CIMTUser element = new CIMTUser(user);
					return (uint)HookUserArchive(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
			return (uint)MTRetCode.MT_RET_OK;
		}
	}
}
