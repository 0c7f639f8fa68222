/*
 * Declares platform file storage addressed either by a relative path or by container and file
 * name; Save returns a string, and files can be checked, retrieved as streams, or deleted singly
 * or per container.
 */
using System.IO;

namespace Torvevik.Core.Mobile.Common.PlatformServices
{
    public interface IFileStorageService
    {
        string Save(Stream content, string container, string fileName);

        string GetFullPath(string relativePath);
        string GetFullPath(string container, string fileName);

        bool FileExists(string container, string fileName);

        void Delete(string relativePath);
        void Delete(string container, string fileName);
        void DeleteFromDirectory(string container);

        Stream Retrieve(string relativePath);
        Stream Retrieve(string container, string fileName);
    }
}
