/*
 * Holds one shared TaskManager per company, keyed by the lowercased id so "ABC" and "abc" reach
 * the same entry. Only the contains check takes thisLock; the other methods rely on
 * ConcurrentDictionary alone.
 */
using ContentManager.Entities;
using System;
using System.Collections.Concurrent;

namespace ContentManager.Common
{
    public class TaskDictionary
    {
        public static volatile ConcurrentDictionary<string, TaskManager> manager = new ConcurrentDictionary<string, TaskManager>();		
        private static object thisLock = new object();

        public static TaskManager getTaskManager(String guidCompany)
        {
            try
            {
				string _guidCompany = guidCompany.ToLower();
                // A new TaskManager is built on each call and dropped if the key exists. A null id
                // makes ToLower throw, which is caught and returned as null.
                return manager.GetOrAdd(_guidCompany, new TaskManager());
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static void setTaskManager(String guidCompany, TaskManager task)
        {
			string _guidCompany = guidCompany.ToLower();
            manager.AddOrUpdate(_guidCompany, task, (k, v) => v = task);
        }

        public static void removeTaskManager(String guidCompany)
        {
            TaskManager value;
			string _guidCompany = guidCompany.ToLower();
            manager.TryRemove(_guidCompany, out value);
        }

        public static bool containsTaskManager(string guidCompany)
        {
            lock (thisLock)
                return manager.ContainsKey(guidCompany.ToLower());
        }
    }
}
