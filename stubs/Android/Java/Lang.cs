// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;

namespace Java.Lang
{
    /// <summary>The root of the Java-side types; here a plain disposable object.</summary>
    public class Object : IDisposable
    {
        public Object()
        {
        }

        /// <summary>The object's runtime class.</summary>
        public Class Class
        {
            get { return Class.FromType(GetType()); }
        }

        /// <summary>
        /// Does nothing in this stub; in Xamarin.Android, Dispose releases the object's reference
        /// to its Java peer.
        /// </summary>
        public virtual void Dispose()
        {
        }

        /// <summary>A string as a Java object (java.lang.String).</summary>
        public static implicit operator Object(string value)
        {
            return value == null ? null : new String(value);
        }

        /// <summary>The value of a boxed java.lang.Float.</summary>
        public static explicit operator float(Object value)
        {
            Float f = value as Float;
            if (f == null)
                throw new InvalidCastException("Unable to convert instance of type '" + value?.GetType().FullName + "' to type 'System.Single'.");
            return f.FloatValue();
        }
    }

    /// <summary>A Java string: equal to another with the same characters.</summary>
    public sealed class String : Object, ICharSequence
    {
        private readonly string value;

        public String(string value)
        {
            this.value = value;
        }

        public override bool Equals(object obj)
        {
            return obj is String other && other.value == value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public override string ToString()
        {
            return value;
        }
    }

    /// <summary>A boxed float.</summary>
    public sealed class Float : Object
    {
        private readonly float value;

        public Float(float value)
        {
            this.value = value;
        }

        public float FloatValue()
        {
            return value;
        }

        /// <summary>
        /// This stub uses .NET's culture-dependent float formatting, so 1f gives "1" where Java's
        /// Float.toString gives "1.0", and under a culture with a decimal comma 1.5f gives "1,5".
        /// </summary>
        public override string ToString()
        {
            return value.ToString();
        }
    }

    public interface IRunnable
    {
        void Run();
    }

    /// <summary>A class, standing for the managed type.</summary>
    public sealed class Class : Object
    {
        private readonly Type type;

        private Class(Type type)
        {
            this.type = type;
        }

        public static Class FromType(Type type)
        {
            return new Class(type);
        }

        public bool IsInstance(Object @object)
        {
            return type.IsInstanceOfType(@object);
        }

        public override bool Equals(object obj)
        {
            return obj is Class other && other.type == type;
        }

        public override int GetHashCode()
        {
            return type.GetHashCode();
        }
    }

    /// <summary>Readable text (String, a spanned text).</summary>
    public interface ICharSequence
    {
        /// <summary>
        /// Only ToString is declared in this stub; Xamarin's ICharSequence also has Length and
        /// CharAt.
        /// </summary>
        string ToString();
    }

    /// <summary>A runnable over a delegate.</summary>
    public class Runnable : Object, IRunnable
    {
        private readonly Action action;

        public Runnable(Action handler)
        {
            action = handler;
        }

        public virtual void Run()
        {
            action?.Invoke();
        }
    }
}

namespace Java.Lang
{
    public class Throwable : System.Exception
    {
        public Throwable()
        {
        }

        public Throwable(string message) : base(message)
        {
        }
    }

    public class Exception : Throwable
    {
        public Exception()
        {
        }

        public Exception(string message) : base(message)
        {
        }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException()
        {
        }

        public RuntimeException(string message) : base(message)
        {
        }
    }
}

namespace Java.Lang
{
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException()
        {
        }

        public IllegalStateException(string message) : base(message)
        {
        }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException(string message) : base(message)
        {
        }
    }
}

namespace Java.Lang
{
    public class IndexOutOfBoundsException : RuntimeException
    {
        public IndexOutOfBoundsException(string message) : base(message)
        {
        }
    }

    public class StringIndexOutOfBoundsException : IndexOutOfBoundsException
    {
        public StringIndexOutOfBoundsException(string message) : base(message)
        {
        }
    }
}

namespace Java.Lang
{
    public class NumberFormatException : IllegalArgumentException
    {
        public NumberFormatException(string message) : base(message)
        {
        }
    }
}
