/*
 * Declares five WCF web operations. Four are GET calls bound to URI templates, and two of those
 * take an id from the path. The fifth is a POST that reads a bare XML body into XmlRequestData and
 * answers with an XMLUnLoadFileResult.
 */
using System.ServiceModel;
using System.ServiceModel.Web;

namespace BosonCEServiceLibrary
{
    /// <summary>
    /// The REST contract the handheld readers call to fetch the load file and return the unload file.
    /// </summary>
    [ServiceContract]
    public interface IBosonCEServiceLibrary
    {
        /// <summary>
        /// The {id} segment of the template binds by name to the id parameter.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "xml/{id}", ResponseFormat = WebMessageFormat.Xml)]
        string XMLData(string id);

        /// <summary>
        /// This route matches the xml route except that its reply is JSON.
        /// </summary>
        [OperationContract]
        [WebGet(UriTemplate = "json/{id}", ResponseFormat = WebMessageFormat.Json)]
        string JSONData(string id);

        [OperationContract]
        [WebGet(UriTemplate = "LoadFile", ResponseFormat = WebMessageFormat.Xml)]
        string XMLLoadFile();

        [OperationContract]
        [WebGet(UriTemplate = "LoadFileExist", ResponseFormat = WebMessageFormat.Xml)]
        string XMLLoadFileExist();

        /// <summary>
        /// With the bare body style, the request body is the serialized XmlRequestData itself, with
        /// no wrapper element.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "UnLoadFile", RequestFormat = WebMessageFormat.Xml,
            ResponseFormat = WebMessageFormat.Xml, BodyStyle = WebMessageBodyStyle.Bare)]
        XMLUnLoadFileResult XMLPutUnLoadFile(XmlRequestData rData);
    }
}
