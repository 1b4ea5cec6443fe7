namespace ConfigSetting.Comm
{
    /// <summary>
    /// Shutdown and lock-window entries are created eagerly, so neither is null after construction.
    /// </summary>
    public class UserLockWindows
    {
        ServerLocmObject objShutDown = new ServerLocmObject();
        public ServerLocmObject ObjShutDown
        {
            get { return objShutDown; }
            set { objShutDown = value; }
        }

        ServerLocmObject objLockWindow = new ServerLocmObject();
        public ServerLocmObject ObjLockWindow
        {
            get { return objLockWindow; }
            set { objLockWindow = value; }
        }
    }
}
