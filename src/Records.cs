/*
 * Each host record wrapper gets a Release method that hands its own m_this field, by reference, to
 * Module1.Release, so whatever that call leaves in the field is what the wrapper holds afterward.
 * The certificate wrapper also keeps a second native pointer, m_bytes, to a NativeBytes block that
 * it owns apart from the record. Release and ResetLocalStorage work on separate fields and don't
 * call each other, so the record and its bytes are given up independently.
 */
namespace QuasaVo.MT5CommonAPI
{
	// Release() of each host record wrapper: the record's Release once, then the pointer is forgotten.
	public partial class CIMTAccount
	{
		/// <summary>
		/// Every Release in this file has this same one-line body, and only the wrapper type
		/// differs, so a change to how one wrapper gives up its record must be made to all of them
		/// to keep them consistent.
		/// </summary>
		public unsafe void Release()
		{
			// Passing m_this by ref lets Module1.Release write the wrapper's own field instead of
			// a copy, and any later call on this wrapper sees the value it leaves there.
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTByteStream
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTCertificate
	{
		public unsafe void Release()
		{
			// Release here leaves m_bytes untouched, and only ResetLocalStorage frees it, so
			// releasing the certificate record does not free the bytes held alongside it.
			Module1.Release(ref m_this);
		}

		// Frees the bytes held for the certificate and holds the given ones instead.
		public unsafe void ResetLocalStorage(NativeBytes* bytes)
		{
			// The null test skips the free when nothing is held yet, for example on the first
			// call, so Module1.delete only ever gets a block this wrapper took in an earlier call.
			if (m_bytes != null)
			{
				// The size given is sizeof(NativeBytes), so m_bytes must point at a single
				// NativeBytes block of exactly that size, and never at an array or a larger
				// buffer.
				Module1.delete(m_bytes, (uint)sizeof(NativeBytes));
			}
			// From here the wrapper owns the given block, and the next call to this method frees
			// it. Passing null frees the current block and leaves the wrapper holding none.
			m_bytes = bytes;
		}
	}

	public partial class CIMTConAddressRange
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConCommTier
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConCommission
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConCommon
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConCondition
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConEmail
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConFeeder
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConFeederModule
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConFeederTranslate
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConFirewall
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConGateway
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConGatewayModule
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConGatewayTranslate
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConGroup
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConGroupSymbol
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConHistorySync
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConHoliday
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConManager
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConManagerAccess
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConMessenger
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConParam
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConPlugin
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConPluginModule
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConReport
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConReportModule
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConRoute
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConRouteDealer
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConServer
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConServerAccess
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConServerAntiDDoS
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConServerBackup
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConServerHistory
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConServerRange
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConServerTrade
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConSymbol
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConSymbolSession
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTConfirm
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTDaily
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTDeal
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTExecution
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTExposure
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTMail
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTNews
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTOnline
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTOrder
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTPosition
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTRequest
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTSummary
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}

	public partial class CIMTUser
	{
		public unsafe void Release()
		{
			Module1.Release(ref m_this);
		}
	}
}
