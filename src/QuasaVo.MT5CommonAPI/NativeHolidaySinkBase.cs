/*
 * Stores five delegates bound to this object's virtual holiday callbacks and hands them, with the
 * inherited m_sink field by reference, to Module1.NewSink when RegisterNative runs. Keeping the
 * delegates in fields keeps them alive as long as the sink object, not just during the
 * registration call. Subclasses override AddNative, UpdateNative, DeleteNative, CleanNative and
 * SyncNative, and the defaults are empty.
 */
namespace QuasaVo.MT5CommonAPI
{
  public class NativeHolidaySinkBase : NativeHolidaySinkHandle
  {
    private AddDelegate m_add;
    private UpdateDelegate m_update;
    private DeleteDelegate m_delete;
    private CleanDelegate m_clean;
    private SyncDelegate m_sync;

    public unsafe NativeHolidaySinkBase()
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

    protected virtual unsafe void AddNative(IMTConHoliday* record)
    {
    }

    protected virtual unsafe void UpdateNative(IMTConHoliday* record)
    {
    }

    protected virtual unsafe void DeleteNative(IMTConHoliday* record)
    {
    }

    protected virtual void CleanNative(ulong id)
    {
    }

    protected virtual void SyncNative()
    {
    }

    private unsafe delegate void AddDelegate(IMTConHoliday* record);

    private unsafe delegate void UpdateDelegate(IMTConHoliday* record);

    private unsafe delegate void DeleteDelegate(IMTConHoliday* record);

    private delegate void CleanDelegate(ulong id);

    private delegate void SyncDelegate();
  }
}
