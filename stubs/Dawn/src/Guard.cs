// Stands in for the Dawn.Guard package (not served): Guard.Argument and the checks LantaVo calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Dawn
{
    public static class Guard
    {
        public readonly struct ArgumentInfo<T>
        {
            public ArgumentInfo(T value, string name)
            {
                Value = value;
                Name = name;
            }

            public T Value { get; }
            public string Name { get; }

            public static implicit operator T(ArgumentInfo<T> argument) => argument.Value;
        }

        public static ArgumentInfo<T> Argument<T>(T value, string name = null) => new(value, name);

        public static ArgumentInfo<T> Argument<T>(Expression<Func<T>> expression)
        {
            // A body that is not a member access gets its own text as the name in this stub, where
            // Dawn.Guard throws an ArgumentException.
            var name = expression.Body is MemberExpression member ? member.Member.Name : expression.Body.ToString();
            return new ArgumentInfo<T>(expression.Compile()(), name);
        }

        public static ArgumentInfo<T> NotNull<T>(this ArgumentInfo<T> argument)
        {
            if (argument.Value is null)
                throw new ArgumentNullException(argument.Name, $"{argument.Name} cannot be null.");
            return argument;
        }

        public static ArgumentInfo<string> NotEmpty(this ArgumentInfo<string> argument)
        {
            if (argument.Value is { Length: 0 })
                throw new ArgumentException($"{argument.Name} cannot be empty.", argument.Name);
            return argument;
        }

        public static ArgumentInfo<T> MinCount<T>(this ArgumentInfo<T> argument, int minCount) where T : IEnumerable
        {
            if (argument.Value is not null && Count(argument.Value) < minCount)
                throw new ArgumentException($"{argument.Name} must contain at least {minCount} items.", argument.Name);
            return argument;
        }

        public static ArgumentInfo<byte[]> MaxBytesCount(this ArgumentInfo<byte[]> argument, double maxCount)
        {
            if (argument.Value is not null && argument.Value.Length > maxCount)
                throw new ArgumentException($"{argument.Name} must not be longer than {maxCount} bytes.", argument.Name);
            return argument;
        }

        private static int Count(IEnumerable values)
        {
            if (values is ICollection collection)
                return collection.Count;
            var count = 0;
            foreach (var _ in values)
                count++;
            return count;
        }
    }
}
