using System.Xml; 
using UnityEngine; 

public class OpenSocialStrings : MonoBehaviour {
	public TextAsset messageBundle;
	
	// Use this for initialization
	void Awake () {
		if(messageBundle != null)
			Parse(messageBundle.text);
	}
	
	/// <summary>
	/// Each msg child of the root element is stored under its name attribute, then the string
	/// fields are refreshed; any parse error is logged and entries already stored are kept.
	/// </summary>
	public void Parse( string data )
	{
		if(data != null)
		{
	        try
	        { 
	            XmlDocument msgBundle = new XmlDocument(); 
	            // No resolver, so external entities and DTDs in the bundle are not fetched.
	            msgBundle.XmlResolver = null;
	            msgBundle.LoadXml(data); 
	 
	            XmlNode root = msgBundle.DocumentElement; 
	 
	            foreach(XmlNode node in root)
	            {
	            	if(node.Name == "msg")
					{
						string id = node.Attributes.GetNamedItem("name").InnerText;
						string message = node.InnerText;
						Strings.Put(id, message);
					}
				}
				Strings.DoStrings();
	        }
			catch (System.Exception e)
			{ 
	            Debug.LogError("Parsing error: " + e);
			}
		}
	}
}
