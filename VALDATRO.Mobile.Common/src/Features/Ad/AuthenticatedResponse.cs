/*
 * Reply shapes for credentialed requests: two flags and a message, with a generic variant adding a
 * list of rows.
 */
using System.Collections.Generic;

namespace VALDATRO.Mobile.Common.Features.Ad
{
    public class AuthenticatedResponse
    {
        public bool Authenticated { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }

    public class AuthenticatedResponse<T> :AuthenticatedResponse
    {
        private List<T> data = new List<T>();
        /// <summary>
        /// The setter swaps null for an empty list, so Data is never null.
        /// </summary>
        public List<T> Data { get { return data; } set { data = value ?? new List<T>(); } }
    }
}
