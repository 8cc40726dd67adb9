/*
 * Wraps a native IMTConGroup pointer in a disposable object and defines the enums used by group
 * settings: authentication, OTP, margin, history, mail, news, permissions, reports, stop-out,
 * trade flags and transfer modes. Mode enums are sequential values with FIRST/LAST aliases. Flag
 * enums are bit sets whose ALL member is built by shifting the highest flag left and subtracting
 * one. The wrapper stores the pointer, returns it from GetNative, and calls Release on explicit
 * disposal.
 */
using System;
namespace QuasaVo.MT5CommonAPI {
public unsafe partial class CIMTConGroup : IDisposable {
	public enum EnAuthMode: int {
		AUTH_STANDARD = 0,
		AUTH_RSA1024 = 1,
		AUTH_RSA2048 = 2,
		AUTH_RSA_CUSTOM = 3,
		AUTH_FIRST = AUTH_STANDARD,
		AUTH_LAST = AUTH_RSA2048
	}
	public enum EnAuthOTPMode: int {
		AUTH_OTP_DISABLED = 0,
		AUTH_OTP_TOTP_SHA256 = 1,
		AUTH_OTP_FIRST = AUTH_OTP_DISABLED,
		AUTH_OTP_LAST = AUTH_OTP_TOTP_SHA256
	}
	public enum EnFreeMarginMode: int {
		FREE_MARGIN_NOT_USE_PL = 0,
		FREE_MARGIN_USE_PL = 1,
		FREE_MARGIN_PROFIT = 2,
		FREE_MARGIN_LOSS = 3,
		FREE_MARGIN_FIRST = FREE_MARGIN_NOT_USE_PL,
		FREE_MARGIN_LAST = FREE_MARGIN_LOSS
	}
	public enum EnHistoryLimit: int {
		TRADE_HISTORY_ALL = 0,
		/// <summary>
		/// These values are ordinals, not lengths: TRADE_HISTORY_MONTHS_3 is 2 and
		/// TRADE_HISTORY_YEAR_1 is 4.
		/// </summary>
		TRADE_HISTORY_MONTHS_1 = 1,
		TRADE_HISTORY_MONTHS_3 = 2,
		TRADE_HISTORY_MONTHS_6 = 3,
		TRADE_HISTORY_YEAR_1 = 4,
		TRADE_HISTORY_YEAR_2 = 5,
		TRADE_HISTORY_YEAR_3 = 6,
		TRADE_HISTORY_FIRST = TRADE_HISTORY_ALL,
		TRADE_HISTORY_LAST = TRADE_HISTORY_YEAR_3
	}
	public enum EnMailMode: int {
		MAIL_MODE_DISABLED = 0,
		MAIL_MODE_FULL = 1,
		MAIL_MODE_FIRST = MAIL_MODE_DISABLED,
		MAIL_MODE_LAST = MAIL_MODE_FULL
	}
	public enum EnMarginFlags: int {
		MARGIN_FLAGS_NONE = 0x0,
		MARGIN_FLAGS_CLEAR_ACC = 1 << 0,
		/// <summary>
		/// (1 &lt;&lt; 1) - 1 = 1, so ALL currently equals CLEAR_ACC alone.
		/// </summary>
		MARGIN_FLAGS_ALL = (MARGIN_FLAGS_CLEAR_ACC << 1) - 1
	}
	public enum EnMarginFreeProfitMode: int {
		FREE_MARGIN_PROFIT_PL = 0, /// < использовать суммарный плавающий P/L
		FREE_MARGIN_PROFIT_LOSS = 1, /// < использовать только отрицательный плавающий P/L
		FREE_MARGIN_PROFIT_FIRST = FREE_MARGIN_PROFIT_PL,
		FREE_MARGIN_PROFIT_LAST = FREE_MARGIN_PROFIT_LOSS
	}
	public enum EnMarginMode: int {
		MARGIN_MODE_RETAIL = 0,
		MARGIN_MODE_EXCHANGE_DISCOUNT = 1,
		MARGIN_MODE_RETAIL_HEDGED = 2,
		MARGIN_MODE_FIRST = MARGIN_MODE_RETAIL,
		MARGIN_MODE_LAST = MARGIN_MODE_RETAIL_HEDGED
	}
	public enum EnNewsMode: int {
		NEWS_MODE_DISABLED = 0,
		NEWS_MODE_HEADERS = 1,
		NEWS_MODE_FULL = 2,
		NEWS_MODE_FIRST = NEWS_MODE_DISABLED,
		NEWS_MODE_LAST = NEWS_MODE_FULL
	}
	/// <summary>
	/// Each permission occupies one bit, so several can be OR-ed into a single int.
	/// </summary>
	public enum EnPermissionsFlags: int {
		PERMISSION_NONE = 0x00000,
		PERMISSION_CERT_CONFIRM = 0x00001, /// < Подтверждение входа при смене сертификата
		PERMISSION_ENABLE_CONNECTION = 0x00002, /// < Отрицание любых подключений при неизвестном клиенте
		PERMISSION_RESET_PASSWORD = 0x00004, /// < Отрицание самостоятельного сброса пароля
		PERMISSION_FORCED_OTP_USAGE = 0x00008, /// < Требование обязательного использования OTP-токенов
		PERMISSION_RISK_WARNING = 0x00010, /// < отображение уведомление о повышенном риске
		PERMISSION_REGULATION_PROTECT = 0x00020, /// < Подтверждение полномочий по работе в данном аккаунте
		/// <summary>
		/// (0x20 &lt;&lt; 1) - 1 = 0x3F, which sets all six permission bits.
		/// </summary>
		PERMISSION_ALL = (PERMISSION_REGULATION_PROTECT << 1) - 1 /// < Все имеющиесь права
	}
	public enum EnReportsFlags: int {
		REPORTSFLAGS_NONE = 0x0000, /// < NONE
		REPORTSFLAGS_EMAIL = 0x0001, /// < REPORTSFLAGS_EMAIL
		REPORTSFLAGS_SUPPORT = 0x0002, /// < REPORTSFLAGS_SUPPORT
		/// <summary>
		/// STATEMENTS and ALL both equal 3; with duplicate values, Enum.ToString may return either
		/// name.
		/// </summary>
		REPORTSFLAGS_STATEMENTS = REPORTSFLAGS_EMAIL | REPORTSFLAGS_SUPPORT, /// < REPORTSFLAGS_STATEMENTS
		REPORTSFLAGS_ALL = REPORTSFLAGS_EMAIL | REPORTSFLAGS_SUPPORT
	}
	public enum EnReportsMode: int {
		REPORTS_DISABLED = 0, /// < REPORTS_DISABLED
		REPORTS_STANDARD = 1, /// < REPORTS_STANDARD
		REPORTS_FIRST = REPORTS_DISABLED,
		REPORTS_LAST = REPORTS_STANDARD
	}
	public enum EnStopOutMode: int {
		STOPOUT_PERCENT = 0,
		STOPOUT_MONEY = 1,
		STOPOUT_FIRST = STOPOUT_PERCENT,
		STOPOUT_LAST = STOPOUT_MONEY
	}
	/// <summary>
	/// Uses a UInt64 base type so the flag set can grow past 32 bits without changing the type.
	/// </summary>
	public enum EnTradeFlags : UInt64 {
		TRADEFLAGS_NONE = 0, /// < NONE
		TRADEFLAGS_SWAPS = (1 << 0), /// < TRADEFLAGS_SWAPS
		TRADEFLAGS_TRAILING = (1 << 1), /// < TRADEFLAGS_TRAILING
		TRADEFLAGS_EXPERTS = (1 << 2), /// < TRADEFLAGS_EXPERTS
		TRADEFLAGS_EXPIRATION = (1 << 3), /// < TRADEFLAGS_EXPIRATION
		TRADEFLAGS_SIGNALS_ALL = (1 << 4), /// < TRADEFLAGS_SIGNALS_ALL
		TRADEFLAGS_SIGNALS_OWN = (1 << 5), /// < TRADEFLAGS_SIGNALS_OWN
		TRADEFLAGS_SO_COMPENSATION = (1 << 6), /// < TRADEFLAGS_SO_COMPENSATION
		TRADEFLAGS_SO_FULLY_HEDGED = (1 << 7), /// < TRADEFLAGS_SO_FULLY_HEDGED
		TRADEFLAGS_FIFO_CLOSE = (1 << 8), /// < TRADEFLAGS_FIFO_CLOSE
    /* Default flags */
		TRADEFLAGS_DEFAULT = TRADEFLAGS_SWAPS | TRADEFLAGS_TRAILING | TRADEFLAGS_EXPERTS | TRADEFLAGS_EXPIRATION | TRADEFLAGS_SIGNALS_ALL,
		/// <summary>
		/// The highest flag is cast to UInt64 before shifting: (0x100 &lt;&lt; 1) - 1 = 0x1FF, all
		/// nine trade bits.
		/// </summary>
		TRADEFLAGS_ALL = (((UInt64)TRADEFLAGS_FIFO_CLOSE)<<1)-1 /// < All available flags
	}
	public enum EnTransferMode: int {
		TRANSFER_MODE_DISABLED = 0,
		TRANSFER_MODE_NAME = 1,
		TRANSFER_MODE_GROUP = 2,
		/// <summary>
		/// NAME_GROUP is 3, the bitwise OR of NAME (1) and GROUP (2).
		/// </summary>
		TRANSFER_MODE_NAME_GROUP = 3,
		TRANSFER_MODE_FIRST = TRANSFER_MODE_DISABLED,
		TRANSFER_MODE_LAST = TRANSFER_MODE_NAME_GROUP
	}
	/// <summary>
	/// Holds the constructor's pointer as is; the wrapper adds no null check.
	/// </summary>
	private IMTConGroup *m_this;
	public CIMTConGroup(IMTConGroup *ptr){
		this.m_this = ptr;
	}
	void Dispose_I(){
		Release();
	}
	public IMTConGroup *GetNative(){
		return m_this;
	}
	/// <summary>
	/// Only explicit_on true releases the native object; false does nothing.
	/// </summary>
	protected virtual void Dispose(
		bool explicit_on   // Явно освобождены управляемые и неуправляемые ресурсы
		){
		if(explicit_on){
			Release();
		}
	}
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
}
