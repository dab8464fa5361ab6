/*
 * Fans log messages out to a process-wide list of writers: callers register LogWriter subclasses,
 * and Log.I then hands each message to every writer in the order they were added. Writers cannot
 * be removed, and access to the list has no locking.
 */
using System.Collections.Generic;

namespace SoldeTro.Logs
{
    //------------------------------------------------------------------
    //
    // Types
    //
    //------------------------------------------------------------------

    public static class Log
    {
        //------------------------------------------------------------------
        //
        // Methods
        //
        //------------------------------------------------------------------

        #region Methods

        public static void I(string message)
        {
            // With no writers registered the message is dropped; a writer added twice receives it
            // twice.
            foreach (var w in SyslogWriters)
            {
               w.LogMessage(message);
            }
        }

        public static void AddSyslogWriter(LogWriter syslogWriter)
        {
            SyslogWriters.Add(syslogWriter);
        }
        #endregion Methods

        //------------------------------------------------------------------
        //
        // Private members
        //
        //------------------------------------------------------------------

        #region Private members

        private static readonly ICollection<LogWriter> SyslogWriters = new System.Collections.ObjectModel.Collection<LogWriter>();
        
        #endregion Private members
    }

    /// <summary>
    /// Subclasses decide where a message goes and supply a Name; the protected constructor keeps
    /// the type usable only as a base.
    /// </summary>
    public abstract class LogWriter
    {
        //------------------------------------------------------------------
        //
        // Public members
        //
        //------------------------------------------------------------------

        #region Public members

        public abstract void LogMessage(string message);

        public abstract string Name
        {
            get;
        }

        #endregion Public members

        //------------------------------------------------------------------
        //
        // Protected members
        //
        //------------------------------------------------------------------

        #region Protected members

        protected LogWriter()
        {
        }

        #endregion Protected members
    }
}
