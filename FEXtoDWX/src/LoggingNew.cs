/*
 * Callers get a logger from the factory by passing their own type; the exception overload writes
 * the plain message line first, then the exception's text.
 */
using System;

namespace RalviVik.LoggingNew
{
	public interface IContextAwareLogger
	{
		void Error(string message);

		void Error(Exception exception, string message);
	}

	/// <summary>
	/// Writes "ERROR &lt;type name&gt;: &lt;message&gt;" and the exception to standard error.
	/// </summary>
	public class ConsoleLogger : IContextAwareLogger
	{
		private readonly Type context;

		public ConsoleLogger(Type context)
		{
			this.context = context;
		}

		public void Error(string message)
		{
			// Name drops the namespace; a null context type throws a null reference error here.
			Console.Error.WriteLine("ERROR " + context.Name + ": " + message);
		}

		public void Error(Exception exception, string message)
		{
			Error(message);
			Console.Error.WriteLine(exception);
		}
	}

	public static class LoggerFactory
	{
		public static IContextAwareLogger Create(Type context)
		{
			return new ConsoleLogger(context);
		}
	}
}
