using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security;
using BraveNor.LIMS.DAL.DataAccess;

namespace LIMS.Tests
{
    /// <summary>Finds every public repository of the build and the conventional jobs it offers (Add, Get{T}By{Key},
    /// GetAllFrom{T}, Get{T}Search, Save, Remove, ProcessMany{T}XML), and runs them as a caller would.</summary>
    internal sealed class RepositoryJobs
    {
        public readonly Type Repository, Entity;
        public readonly PropertyInfo Key;
        private readonly object repository;

        private RepositoryJobs(Type repositoryType, Type entity)
        {
            Repository = repositoryType;
            Entity = entity;
            // The generated key is {T}ID, or {T}AutoID where the entity has one beside a {T}ID of its own.
            Key = new[] { "AutoID", "ID" }.Select(suffix => entity.GetProperties().FirstOrDefault(p => p.CanWrite
                      && string.Equals(p.Name, entity.Name + suffix, StringComparison.OrdinalIgnoreCase))).FirstOrDefault(p => p != null);
            repository = Activator.CreateInstance(repositoryType, Lims.Name);
        }

        public static IEnumerable<RepositoryJobs> All()
        {
            foreach (Type type in typeof(Repository).Assembly.GetTypes().OrderBy(t => t.Name))
            {
                if (!type.IsPublic || type.IsAbstract || type.GetConstructor(new[] { typeof(string) }) == null) continue;
                Type entity = null;
                for (Type b = type.BaseType; b != null; b = b.BaseType)
                    if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(Repository<>)) entity = b.GetGenericArguments()[0];
                if (entity != null) yield return new RepositoryJobs(type, entity);
            }
        }

        private MethodInfo Method(Func<MethodInfo, bool> match)
        {
            return Repository.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).FirstOrDefault(match);
        }

        /// <summary>The method takes these arguments, followed by nothing but optional ones (a caller's transaction).</summary>
        private static bool Takes(MethodInfo m, params Type[] types)
        {
            ParameterInfo[] ps = m.GetParameters();
            return ps.Length >= types.Length && ps.Skip(types.Length).All(p => p.IsOptional)
                && ps.Zip(types, (p, t) => p.ParameterType == t).All(x => x);
        }

        public MethodInfo AddMethod { get { return Method(m => m.Name == "Add" && Takes(m, Entity)); } }
        public MethodInfo SaveMethod { get { return Method(m => m.Name == "Save" && Takes(m, Entity)); } }
        public MethodInfo RemoveMethod { get { return Key == null ? null : Method(m => m.Name == "Remove" && Takes(m, Key.PropertyType)); } }
        public MethodInfo GetByKeyMethod
        {
            get { return Key == null ? null : Method(m => m.Name.StartsWith("Get") && m.Name.EndsWith("By" + Key.Name, StringComparison.OrdinalIgnoreCase) && m.ReturnType == Entity && Takes(m, Key.PropertyType)); }
        }
        public MethodInfo GetAllMethod { get { return Method(m => m.Name == "GetAllFrom" + Entity.Name && m.GetParameters().Length == 0); } }
        public MethodInfo SearchMethod { get { return Method(m => m.Name == "Get" + Entity.Name + "Search" && typeof(IList).IsAssignableFrom(m.ReturnType)); } }
        public MethodInfo BatchMethod { get { return Method(m => m.Name == "ProcessMany" + Entity.Name + "XML" && Takes(m, typeof(string))); } }
        public IEnumerable<MethodInfo> SortingMethods
        {
            get { return Repository.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(m => m.GetParameters().Any(p => p.Name.Equals("sortBy", StringComparison.OrdinalIgnoreCase))); }
        }

        public object Call(MethodInfo method, params object[] args)
        {
            args = args.Concat(method.GetParameters().Skip(args.Length).Select(p => p.DefaultValue)).ToArray();
            try { return method.Invoke(repository, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>A new entity with a value in every plain property but the key and the result-only columns; without a
        /// generated key, each whole number of its own, so that the entity's rows differ in whatever columns key them.</summary>
        public object NewEntity(string text)
        {
            object entity = Activator.CreateInstance(Entity);
            foreach (PropertyInfo p in Entity.GetProperties())
            {
                if (!p.CanWrite || p == Key || p.Name == "RCount" || p.Name == "ActionRequired") continue;
                object value = Sample(p.PropertyType, text);
                if (Key == null && (value is int || value is long)) value = Convert.ChangeType(Stored.NewID(), value.GetType());
                if (value != null) p.SetValue(entity, value);
            }
            return entity;
        }

        public static object Sample(Type type, string text)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(string)) return text;
            if (t == typeof(int)) return 3;
            if (t == typeof(long)) return 3L;
            if (t == typeof(short)) return (short)3;
            if (t == typeof(byte)) return (byte)3;
            if (t == typeof(bool)) return true;
            if (t == typeof(decimal)) return 2.5m;
            if (t == typeof(double)) return 2.5;
            if (t == typeof(DateTime)) return new DateTime(2026, 3, 4, 5, 6, 7);
            if (t == typeof(byte[])) return new byte[] { 1, 2, 3 };
            if (t == typeof(Guid)) return new Guid("6f9619ff-8b86-d011-b42d-00c04fc964ff");
            return null;
        }

        /// <summary>A property that the entity's read by key brings back as it was added (a stored column, not a joined
        /// one): a text column first, its name column before others.</summary>
        public PropertyInfo StoredProperty(object added, object read)
        {
            return Entity.GetProperties().Where(p => p.CanWrite && p != Key && p.Name != "ActionRequired" && p.Name != "RCount"
                                                     && p.GetValue(added) != null && Equals(p.GetValue(added), p.GetValue(read))
                                                     && (p.PropertyType == typeof(string) || Sample(p.PropertyType, "") is int))
                         .OrderBy(p => p.PropertyType == typeof(string) ? (p.Name.EndsWith("Name") ? 0 : 1) : 2).FirstOrDefault();
        }

        /// <summary>Arguments for a search: the key filter set to <paramref name="key"/>, newest key first (or <paramref name="sortBy"/>),
        /// paging from page 1.</summary>
        public object[] SearchArguments(MethodInfo search, object key, int pageSize, string sortBy = null)
        {
            return search.GetParameters().Select(p =>
            {
                string n = p.Name.ToLowerInvariant();
                if (n == "currentpage") return 1;
                if (n == "pagesize") return pageSize;
                if (n == "sortby" && (sortBy != null || Key != null)) return sortBy ?? Key.Name + " DESC";
                if (Key != null && n == Key.Name.ToLowerInvariant() && key != null) return Convert.ChangeType(key, Nullable.GetUnderlyingType(p.ParameterType) ?? p.ParameterType);
                return p.ParameterType.IsValueType && Nullable.GetUnderlyingType(p.ParameterType) == null ? Activator.CreateInstance(p.ParameterType) : null;
            }).ToArray();
        }

        /// <summary>One row of a ProcessMany XML batch, in the shape the SQL Server stand-in reads (README).</summary>
        public string BatchRow(string action, object entity)
        {
            string attributes = string.Concat(Entity.GetProperties().Where(p => p.Name != "ActionRequired" && p.Name != "RCount")
                .Select(p => new { p.Name, Value = p.GetValue(entity) })
                .Where(x => x.Value != null && Sample(x.Value.GetType(), "") != null && !(x.Value is byte[]))
                .Select(x => " " + x.Name + "=\"" + SecurityElement.Escape(x.Value is DateTime d ? d.ToString("s") : x.Value is bool b ? (b ? "1" : "0") : Convert.ToString(x.Value, System.Globalization.CultureInfo.InvariantCulture)) + "\""));
            return "<" + Entity.Name + " ActionRequired=\"" + action + "\"" + attributes + " />";
        }

        public override string ToString() { return Repository.Name; }
    }
}
