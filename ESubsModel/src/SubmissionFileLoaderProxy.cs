/*
 * Routes a GovTalk message to one of the year loaders added through Register, matching on the
 * namespace of the first body element. The chosen loader is kept in _implementation, so SchemaData
 * reports the schema of the last loader used and is null before any Load has chosen one. If no
 * loader is registered and Load finds no match, First() throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public abstract class SubmissionFileLoaderProxy : ISubmissionFileLoaderProxy
    {
        private ISubmissionFileLoader _implementation;
        private readonly List<ISubmissionFileLoader> _fileLoaders;

        public abstract CompositeFormType CompositeFormType { get; }

        protected SubmissionFileLoaderProxy()
        {
            _fileLoaders = new List<ISubmissionFileLoader>();
        }

        public void Register(ISubmissionFileLoader fileLoader)
        {
            // Years must be unique within a proxy; a second loader for the same year throws
            // ArgumentException naming the form family.
            if (_fileLoaders.FindIndex(fl => fl.SchemaData.Year == fileLoader.SchemaData.Year) > -1)
            {
                throw new ArgumentException(
                    string.Concat(
                        CompositeFormType.Family,
                        ": File loader already registered for year ",
                        fileLoader.SchemaData.Year));
            }
            _fileLoaders.Add(fileLoader);
        }

        public ILogDetails Load(GovTalkMessage message)
        {
            // With no body element there is nothing to route, so the error is logged, null is
            // returned and _implementation keeps its earlier value.
            if (message.Body.Any != null && message.Body.Any.Length > 0)
            {
                var xmlNamespace = message.Body.Any[0].NamespaceURI;
                // Find returns the first registered loader with a matching namespace, and the
                // namespace is read before any loader adjusts the message.
                var implementation = _fileLoaders.Find(l => l.SchemaData.XmlNamespace == xmlNamespace);
                if (implementation != null)
                {
                    _implementation = implementation;
                }
                else
                {
                    // We need to use the most recent implementation to load and display the data for the most recent tax year

                    _implementation = _fileLoaders.OrderByDescending(l => l.SchemaData.Year).First();
                }
                return _implementation.Load(message);
            }
            Logger.Log(LogEntryType.Error, "Failed to load submission xml");
            return null;
        }

        public SchemaData SchemaData
        {
            get
            {
                return _implementation != null ? _implementation.SchemaData : null;
            }
        }
    }
}
