using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Security.Permissions;
using System.Security;

namespace CrtImplementationDetails
{
   /// <summary>
   /// Holds handlers run on domain unload or process exit; being a stack, they run newest first.
   /// </summary>
   internal class ModuleUninitializer : Stack {

      // This list contains the module destructors that must be called.
      internal static ModuleUninitializer _ModuleUninitializer;

      static object _lock;

      /*=================================_ModuleUninitializer==========================
      **Action: Executing the unmanaged unloading
      **Returns: void
      **Arguments:
      **      sender: The appdomain in which the unload is happening.
      **   eventArgs: Information about the unload
      **Exceptions:
      ==============================================================================*/
      [System.Security.SecurityCritical]  // auto-generated
      [System.Runtime.ConstrainedExecution.PrePrepareMethod]
      void SingletonDomainUnload(System.Object sender, EventArgs eventArgs) {
		     IEnumerator e;
         // Handlers run under the same lock that AddHandler takes, so a handler that registers
         // another handler on a different thread would block.
         lock (_lock) {
            e=GetEnumerator();
            while (e.MoveNext()) {
               ((System.EventHandler)e.Current)(sender,eventArgs);
            }
         }
      }
	   
      /*=================================AddHandler==========================
      **Action: Registers the supplied method to be called at module unload.
			** This is sort of a poor-mans replacement for destructors.
      **Returns: void
      **Arguments: handler - Code to be called from within the ctor.
      **Exceptions:
      ==============================================================================*/
      [System.Security.SecuritySafeCritical]  // auto-generated
      internal void AddHandler(EventHandler handler) {
         // We use a lock to prevent multiple threads from adding handlers
         // to the same module at the same time.  This is primarily
         // to prevent multiple StaticInitializer Attributes being excuted from
         // racing against each other.
         bool tookLock = false;
         // The constrained region and prepared delegate make sure the lock is released and the
         // handler can run during unload without needing to be compiled then.
         System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
         try{
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            // The ref flag records whether the lock was really taken, so finally exits only a
            // monitor that was entered.
            Monitor.Enter(_lock, ref tookLock);
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareDelegate(handler);
            
            Push(handler);
         }
         finally{
            if(tookLock){
               Monitor.Exit(_lock);
            }
         }
      }

	/*=================================ModuleUninitializer==========================
		**Action: Setup about the AppDomain unload.
		**Returns: void
		**Arguments:
		**Exceptions:
		==============================================================================*/
		[System.Security.SecurityCritical]  // auto-generated
		static ModuleUninitializer() { 
			// The lock object is created before the singleton, whose constructor registers the
			// unload handlers.
			_lock=new Object();// create the object that we lock on in a thread-safe manner.
			_ModuleUninitializer=new ModuleUninitializer();
		}
		[System.Security.SecuritySafeCritical]  // auto-generated
		private ModuleUninitializer() { 
			EventHandler handler=new EventHandler(SingletonDomainUnload);

			// We setup two events. One for the case that we're unloaded because an appdomain shut down while there are other
			// appdomains in the process. The second if we are detaching on a full close of the process.
			AppDomain.CurrentDomain.DomainUnload+=handler;
			// Registered for both events, so on process exit after a domain unload the handlers
			// can run twice.
			AppDomain.CurrentDomain.ProcessExit+=handler;
		}
	}
}
