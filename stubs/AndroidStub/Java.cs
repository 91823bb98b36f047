// Stand-in for the Java runtime types of Xamarin.Android (Java.Lang, Java.Interop), for running on net10.0.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    // a boxed .NET value, e.g. an adapter item; ToString gives the value's text
    internal sealed class Boxed : Object
    {
        internal readonly object Value;

        internal Boxed(object value)
        {
            Value = value;
        }

        public override string ToString() => Value?.ToString() ?? "";
    }

    public class Exception : System.Exception
    {
        public Exception(string message = null) : base(message)
        {
        }
    }

    public interface ICharSequence
    {
        int Length();
    }

    public interface IRunnable
    {
        void Run();
    }

    public class Runnable : Object, IRunnable
    {
        readonly Action handler;

        public Runnable(Action handler)
        {
            this.handler = handler;
        }

        public void Run() => handler();
    }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute
    {
        public string Name { get; }

        public ExportAttribute(string name)
        {
            Name = name;
        }
    }
}
