/*
 * Bridges native news callbacks to managed methods that a subclass can override. The constructor
 * binds NewsNative and HookNative to delegate fields. RegisterSink passes both delegates, with
 * m_sink by reference, to Module1.NewSink, and GetNative reinterprets m_sink as IMTNewsSink*. Each
 * callback wraps the incoming pointer in a new CIMTNews before calling OnNews or HookNews.
 * Exceptions are logged through Debug.WriteLine, which stays compiled because DEBUG is defined
 * here.
 */
#define DEBUG
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;

namespace QuasaVo.MT5CommonAPI
{
	public partial class CIMTNewsSink : NativeNewsSinkBase
	{
		private unsafe delegate void NewsDelegate(IMTNews* news);

		private unsafe delegate uint HookDelegate(int feeder, IMTNews* news);

		/// <summary>
		/// The delegates are held in fields so they stay reachable for as long as the sink object
		/// is, not just during registration.
		/// </summary>
		private NewsDelegate m_news;

		private HookDelegate m_hook;

		public unsafe CIMTNewsSink()
		{
			m_news = NewsNative;
			m_hook = HookNative;
		}

		private unsafe MTRetCode RegisterNative()
		{
			return Module1.NewSink(ref m_sink, m_news, m_hook);
		}

		public MTRetCode RegisterSink()
		{
			return RegisterNative();
		}

		public unsafe IMTNewsSink* GetNative()
		{
			return (IMTNewsSink*)m_sink;
		}

		public virtual void OnNews(CIMTNews news)
		{
		}

		public virtual MTRetCode HookNews(int feeder, CIMTNews news)
		{
			return MTRetCode.MT_RET_OK;
		}

		private unsafe void NewsNative(IMTNews* news)
		{
			if (news != null)
			{
				try
				{
					CIMTNews element = new CIMTNews(news);
					OnNews(element);
				}
				catch (Exception ex)
				{
					Debug.WriteLine(ex);
				}
			}
		}

		/// <summary>
		/// A null pointer, or an exception thrown by HookNews, makes this return MT_RET_OK.
		/// </summary>
		private unsafe uint HookNative(int feeder, IMTNews* news)
		{
			if (news != null)
			{
				try
				{
					CIMTNews element = new CIMTNews(news);
					return (uint)HookNews(feeder, element);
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
