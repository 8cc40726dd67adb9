/*
 * Connects a native messenger sink to managed virtual callbacks. The constructor creates one
 * delegate per callback, and RegisterNative passes all five plus the m_sink field by reference to
 * Module1.NewSink, returning its MTRetCode. The delegate fields stay referenced by this object for
 * its whole lifetime, and overrides replace the empty default callbacks.
 */
namespace QuasaVo.MT5CommonAPI
{
  public class NativeMessengerSinkBase : NativeMessengerSinkHandle
  {
    private AddDelegate m_add;
    private UpdateDelegate m_update;
    private DeleteDelegate m_delete;
    private CleanDelegate m_clean;
    private SyncDelegate m_sync;

    public unsafe NativeMessengerSinkBase()
    {
      this.m_add = this.AddNative;
      this.m_update = this.UpdateNative;
      this.m_delete = this.DeleteNative;
      this.m_clean = this.CleanNative;
      this.m_sync = this.SyncNative;
    }

    protected unsafe MTRetCode RegisterNative()
    {
      return Module1.NewSink(ref this.m_sink, this.m_add, this.m_update, this.m_delete, this.m_clean, this.m_sync);
    }

    protected virtual unsafe void AddNative(IMTConMessenger* record)
    {
    }

    protected virtual unsafe void UpdateNative(IMTConMessenger* record)
    {
    }

    protected virtual unsafe void DeleteNative(IMTConMessenger* record)
    {
    }

    protected virtual void CleanNative(ulong id)
    {
    }

    protected virtual void SyncNative()
    {
    }

    private unsafe delegate void AddDelegate(IMTConMessenger* record);

    private unsafe delegate void UpdateDelegate(IMTConMessenger* record);

    private unsafe delegate void DeleteDelegate(IMTConMessenger* record);

    /// <summary>
    /// CleanDelegate takes a ulong id and SyncDelegate takes nothing, unlike the three record
    /// delegates.
    /// </summary>
    private delegate void CleanDelegate(ulong id);

    private delegate void SyncDelegate();
  }
}
