/*
 * Turns request-record callbacks into virtual OnRequest methods for subclasses to override.
 * RegisterSink uses the base's RegisterNative, whose delegates dispatch to the AddNative,
 * UpdateNative, DeleteNative and SyncNative overrides here. Each one wraps a non-null pointer in a
 * new CIMTRequest. Any exception is written with Debug.WriteLine, which the DEBUG define keeps
 * compiled, instead of leaving the callback.
 */
#define DEBUG
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;

namespace QuasaVo.MT5CommonAPI
{
	public partial class CIMTRequestSink : RequestSinkBase
	{
		public MTRetCode RegisterSink()
		{
			return RegisterNative();
		}

		public unsafe IMTRequestSink* GetNative()
		{
			return (IMTRequestSink*)m_sink;
		}

		public virtual void OnRequestAdd(CIMTRequest request)
		{
		}

		public virtual void OnRequestUpdate(CIMTRequest request)
		{
		}

		public virtual void OnRequestDelete(CIMTRequest request)
		{
		}

		public virtual void OnRequestSync()
		{
		}

		protected override unsafe void AddNative(IMTRequest* request)
		{
			if (request != null)
			{
				try
				{
					CIMTRequest element = new CIMTRequest(request);
					OnRequestAdd(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
		}

		protected override unsafe void UpdateNative(IMTRequest* request)
		{
			if (request != null)
			{
				try
				{
					CIMTRequest element = new CIMTRequest(request);
					OnRequestUpdate(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
		}

		protected override unsafe void DeleteNative(IMTRequest* request)
		{
			if (request != null)
			{
				try
				{
					CIMTRequest element = new CIMTRequest(request);
					OnRequestDelete(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
		}

		/// <summary>
		/// Clean callbacks still reach the base's empty CleanNative, because this class does not
		/// override it.
		/// </summary>
		protected override void SyncNative()
		{
			try
			{
				OnRequestSync();
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex);
			}
		}

		public CIMTRequestSink()
		{
		}
	}
}
