using System.Collections.Generic;
using System.Threading;

namespace AS81_DTU_debugger
{
    /// <summary>
    /// AT指令线程队列。
    /// </summary>
    internal class threadQueue : Queue<Thread>
    {
    }
}
