/*
 * Holds a code, message, description, version name, version code, debug text and a list of
 * Manifests entries as plain get/set properties, with no validation or defaults.
 */
using System.Collections.Generic;

namespace AutoUpdate.Scripts
{
    public class JsonInfo
    {
        private string code;
        private string message;
        private string description;
        private string version_name;
        private string version_code;
        /// <summary>
        /// Stays null until Manifests is assigned, since no constructor or initializer creates the
        /// list.
        /// </summary>
        private List<Manifests> manifests;
        private string debug;

        public string Code { get => code; set => code = value; }
        public string Message { get => message; set => message = value; }
        public string Description { get => description; set => description = value; }
        public string Version_name { get => version_name; set => version_name = value; }
        public string Version_code { get => version_code; set => version_code = value; }
        public List<Manifests> Manifests { get => manifests; set => manifests = value; }
        public string Debug { get => debug; set => debug = value; }
    }
}
