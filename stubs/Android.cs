// Plain stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject). No device here:
// each call is printed (class, method, arguments).
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public readonly string className;

        public AndroidJavaObject(string className, params object[] args) => this.className = className;

        protected void Print(string method, object[] args) =>
            Debug.Log("android: " + className + "." + method + "(" + string.Join(", ", args.Select(a => a is AndroidJavaObject o ? o.className : a)) + ")");

        public void Call(string methodName, params object[] args) => Print(methodName, args);

        public T Call<T>(string methodName, params object[] args)
        {
            Print(methodName, args);
            return (T)(object)new AndroidJavaObject(className + "." + methodName);
        }

        public T CallStatic<T>(string methodName, params object[] args) => Call<T>(methodName, args);

        /// <summary>A string field hands back its own name; any other, a new object.</summary>
        public T GetStatic<T>(string fieldName) =>
            typeof(T) == typeof(string) ? (T)(object)fieldName : (T)(object)new AndroidJavaObject(className + "." + fieldName);
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
