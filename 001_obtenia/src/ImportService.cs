using System;

namespace obtenia
{
    /// <summary>
    /// Service ImportService.
    /// </summary>
    [CLSCompliant(true)]
    public class ImportService : ImportServiceBase
    {
        
    }
} // end of namespace
