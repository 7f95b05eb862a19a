namespace AS81_DTU_debugger.Properties
{
    /// <summary>
    /// 程序资源。窗体目前不使用任何资源，此类只提供 Form1.6.cs 引用的命名空间。
    /// </summary>
    internal static class Resources
    {
    }
}
