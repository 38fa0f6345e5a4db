/*
 * Stands in for a service interface through DispatchProxy. Each call made through Object lands in
 * Invoke, which logs the method name and arguments to Calls. It then returns the Handler's
 * non-null answer, or else a default shaped to the return type. Tests pass a handler that switches
 * on the method name, then read the calls back with CallsTo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace LantaVo.Tests.Portable
{
    /// <summary>
    /// Stands in for a service the code under test calls: records each call and answers with Handler's result, or with
    /// nothing (null, a completed task, a task of null).
    /// </summary>
    public class Fake<T> : DispatchProxy where T : class
    {
        public List<(string Name, object[] Args)> Calls { get; } = new();

        public Func<MethodInfo, object[], object> Handler { get; set; }

        public T Object => this as T;

        public static Fake<T> Create(Func<MethodInfo, object[], object> handler = null)
        {
            // DispatchProxy.Create builds the proxy class at run time and requires T to be an
            // interface.
            var fake = (Fake<T>)(object)DispatchProxy.Create<T, Fake<T>>();
            fake.Handler = handler;
            return fake;
        }

        public IEnumerable<object[]> CallsTo(string name) => Calls.Where(call => call.Name == name).Select(call => call.Args);

        protected override object Invoke(MethodInfo method, object[] args)
        {
            Calls.Add((method.Name, args));
            var result = Handler?.Invoke(method, args);
            // A null from the handler falls through to the defaults below, so a handler cannot
            // make a Task method return null.
            if (result != null || method.ReturnType == typeof(void))
                return result;
            if (method.ReturnType == typeof(Task))
                return Task.CompletedTask;
            if (method.ReturnType.IsGenericType && method.ReturnType.GetGenericTypeDefinition() == typeof(Task<>))
            {
                var resultType = method.ReturnType.GetGenericArguments()[0];
                var value = resultType.IsValueType ? Activator.CreateInstance(resultType) : null;
                // Task.FromResult is generic, so it is bound to the result type by reflection. A
                // Task<int> method gets a completed task of 0, and a Task<string> method a task of
                // null.
                return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(resultType).Invoke(null, new[] { value });
            }
            return method.ReturnType.IsValueType ? Activator.CreateInstance(method.ReturnType) : null;
        }
    }
}
