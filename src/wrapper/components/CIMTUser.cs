/*
 * Wraps a native user-record pointer, which is stored as given and returned by GetNative, and
 * defines the connection-type, password and rights enumerations. Dispose(true) calls Release.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace QuasaVo.MT5CommonAPI
{
	public partial class CIMTUser : IDisposable
	{
		/// <summary>
		/// Each implicit member takes the previous value plus one: WINPHONE is 2, ANDROID 5,
		/// BLACKBERRY 6, MANAGER 33 and MANAGER_API 34. Numbers such as 3 have no name.
		/// </summary>
		public enum EnUsersConnectionTypes
		{
			USER_TYPE_CLIENT = 0,
			USER_TYPE_CLIENT_WINMOBILE = 1,
			USER_TYPE_CLIENT_WINPHONE,
			USER_TYPE_CLIENT_IPHONE = 4,
			USER_TYPE_CLIENT_ANDROID,
			USER_TYPE_CLIENT_BLACKBERRY,
			USER_TYPE_CLIENT_WEB = 11,
			USER_TYPE_ADMIN = 32,
			USER_TYPE_MANAGER,
			USER_TYPE_MANAGER_API,
			USER_TYPE_ADMIN_API = 36,
			USER_TYPE_FIRST = 0,
			USER_TYPE_LAST = 36
		}

		/// <summary>
		/// INVESTOR and API are implicitly 1 and 2, so FIRST and LAST span all three passwords.
		/// </summary>
		public enum EnUsersPasswords
		{
			USER_PASS_MAIN = 0,
			USER_PASS_INVESTOR,
			USER_PASS_API,
			USER_PASS_FIRST = 0,
			USER_PASS_LAST = 2
		}

		/// <summary>
		/// Rights are ulong bit flags. USER_RIGHT_DEFAULT, 0x163, combines ENABLED, PASSWORD,
		/// TRAILING, EXPERT and REPORTS. USER_RIGHT_ALL, 0x2FFF, is the OR of every named single
		/// bit and leaves 0x1000 clear.
		/// </summary>
		public enum EnUsersRights : ulong
		{
			USER_RIGHT_NONE = 0uL,
			USER_RIGHT_ENABLED = 1uL,
			USER_RIGHT_PASSWORD = 2uL,
			USER_RIGHT_TRADE_DISABLED = 4uL,
			USER_RIGHT_INVESTOR = 8uL,
			USER_RIGHT_CONFIRMED = 0x10L,
			USER_RIGHT_TRAILING = 0x20L,
			USER_RIGHT_EXPERT = 0x40L,
			USER_RIGHT_API = 0x80L,
			USER_RIGHT_REPORTS = 0x100L,
			USER_RIGHT_READONLY = 0x200L,
			USER_RIGHT_RESET_PASS = 0x400L,
			USER_RIGHT_OTP_ENABLED = 0x800L,
			USER_RIGHT_SPONSORED_HOSTING = 0x2000L,
			USER_RIGHT_DEFAULT = 0x163L,
			USER_RIGHT_ALL = 0x2FFFL
		}

		private unsafe IMTUser* m_this;

		public unsafe CIMTUser(IMTUser* ptr)
		{
			m_this = ptr;
		}

		public unsafe IMTUser* GetNative()
		{
			return m_this;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Release();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
