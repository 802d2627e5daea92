/*
 * Holds the plain data types shared by the upload context and the photo service code: service
 * connection settings, album records and an exception type. The exception's static helper turns a
 * resource id into localized text before throwing.
 */
using System;
using System.Web;
using System.Security.Cryptography;
using System.Collections.Specialized;
using System.Drawing.Drawing2D;
namespace Upload.GalleviaExternalsAPI
{    public class Service {
        public Service() { }
        public string URL;
        public string SmartHost;
        public NameValueCollection Keys;
    }
    
    
    public class Error : Exception {
        
        public Error(string message) : 
                base(message) {
        }
        
        public Error() : 
                base("") {
        }
        
        /// <summary>
        /// Resolves the id through UploadContext.Localized and always throws, so control never
        /// returns to the caller.
        /// </summary>
        public static void ThrowException(string id) {
            throw(new Error(global::GarsaLia.UploadContext.Localized(id)));
        }
    }
    
    public class Album {
        
        public long ID;
        
        public string Name;
        
        
        public string SessionId;
        public string  Created;
        
        public Int32   Photos;
    }
}
