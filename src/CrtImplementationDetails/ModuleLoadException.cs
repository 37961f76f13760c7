/*
 * Defines the exceptions raised when a C++ module fails to load, plus a singleton that runs
 * cleanup callbacks at shutdown. ModuleLoadExceptionHandlerException carries two failures: the
 * primary one as InnerException and a later one as NestedException. It writes both into
 * serialization data and into ToString output. ModuleUninitializer is a Stack of EventHandler
 * delegates that registers itself for DomainUnload and ProcessExit, then invokes every pushed
 * handler under the shared syncRoot lock when either event fires.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

namespace CrtImplementationDetails
{
	[Serializable]
	internal class ModuleLoadException : Exception
	{
		public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

		protected ModuleLoadException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public ModuleLoadException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public ModuleLoadException(string message)
			: base(message)
		{
		}
	}

	[Serializable]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		public Exception NestedException
		{
			get
			{
				return nestedException;
			}
			set
			{
				nestedException = value;
			}
		}

		/// <summary>
		/// Any null Message, InnerException or NestedException becomes an empty string, so the
		/// output always contains both start/end marker pairs; with no nested exception, the nested
		/// section is an empty line.
		/// </summary>
		public override string ToString()
		{
			string text2;
			string text;
			if (InnerException != null)
			{
				text2 = InnerException.ToString();
			}
			else
			{
				text2 = string.Empty;
			}
			if (NestedException != null)
			{
				text = NestedException.ToString();
			}
			else
			{
				text = string.Empty;
			}
			Type type = GetType();
			object[] array = new object[4];
			array[0] = type;
			string text3 = ((Message == null) ? string.Empty : Message);
			array[1] = text3;
			array[2] = ((text2 == null) ? string.Empty : text2);
			array[3] = ((text == null) ? string.Empty : text);
			return string.Format(formatString, array);
		}

		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			Type typeFromHandle = typeof(Exception);
			Exception nestedException = NestedException;
			// The key "NestedException" and the declared type Exception must match the GetValue
			// call in the deserializing constructor, or the nested exception is lost on round
			// trip.
			info.AddValue("NestedException", nestedException, typeFromHandle);
		}

		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			Type typeFromHandle = typeof(Exception);
			NestedException = (Exception)info.GetValue("NestedException", typeFromHandle);
		}

		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}

		private Exception nestedException;

		private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
	}

	internal class ModuleUninitializer : Stack
	{
		[PrePrepareMethod]
		[SecurityCritical]
		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			lock (syncRoot)
			{
				// Stack enumerates from the top, so handlers run in reverse order of AddHandler
				// calls.
				foreach (EventHandler eventHandler in this)
				{
					eventHandler(source, arguments);
				}
			}
		}

		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler)
		{
			lock (syncRoot)
			{
				// Prepares the delegate before it is pushed, so it is ready when called during
				// unload.
				RuntimeHelpers.PrepareDelegate(handler);
				Push(handler);
			}
		}

		[SecuritySafeCritical]
		private ModuleUninitializer()
		{
			// One delegate is subscribed to both events, so pushed handlers run for each of them
			// that fires.
			EventHandler eventHandler = SingletonDomainUnload;
			AppDomain.CurrentDomain.DomainUnload += eventHandler;
			AppDomain.CurrentDomain.ProcessExit += eventHandler;
		}

		[SecurityCritical]
		static ModuleUninitializer()
		{
			// syncRoot is assigned before the singleton is built and subscribed, so AddHandler and
			// the unload callback never lock on null.
			syncRoot = new object();
			_ModuleUninitializer = new ModuleUninitializer();
		}

		private static object syncRoot;

		internal static ModuleUninitializer _ModuleUninitializer;
	}
}
