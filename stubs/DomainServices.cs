// Stand-in for WCF RIA Services' client library (System.ServiceModel.DomainServices.Client)
// and for the web server with its database behind it, neither of which is part of this client.
// The server's store is one JSON file per entity type (Task.json for Task) in the folder that
// the environment variable DATASERVICE_STORE names, else in the current folder.
// Loads and submits complete at once, before the call returns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace System.ServiceModel.DomainServices.Client
{
    public class EntitySet<TEntity> : IEnumerable<TEntity>
    {
        internal List<TEntity> Entities { get; set; } = new List<TEntity>();

        public IEnumerator<TEntity> GetEnumerator()
        {
            return Entities.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class EntityQuery<TEntity>
    {
        internal EntitySet<TEntity> EntitySet { get; private set; }

        public EntityQuery(EntitySet<TEntity> entitySet)
        {
            EntitySet = entitySet;
        }
    }

    public class LoadOperation<TEntity>
    {
    }

    public class SubmitOperation
    {
    }

    public abstract class DomainContext
    {
        private readonly Dictionary<Type, Action> _submits = new Dictionary<Type, Action>();

        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query, Action<LoadOperation<TEntity>> callback, object userState)
        {
            string file = StoreFile<TEntity>();
            EntitySet<TEntity> set = query.EntitySet;
            set.Entities = File.Exists(file)
                ? JsonSerializer.Deserialize<List<TEntity>>(File.ReadAllText(file))
                : new List<TEntity>();
            _submits[typeof(TEntity)] = () => File.WriteAllText(file, JsonSerializer.Serialize(set.Entities));
            LoadOperation<TEntity> operation = new LoadOperation<TEntity>();
            callback(operation);
            return operation;
        }

        public SubmitOperation SubmitChanges(Action<SubmitOperation> callback, object userState)
        {
            foreach (Action submit in _submits.Values)
            {
                submit();
            }
            SubmitOperation operation = new SubmitOperation();
            callback(operation);
            return operation;
        }

        private static string StoreFile<TEntity>()
        {
            return Path.Combine(Environment.GetEnvironmentVariable("DATASERVICE_STORE") ?? "", typeof(TEntity).Name + ".json");
        }
    }
}
