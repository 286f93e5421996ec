/*
 * Thin wrappers over LINQ to XML: XMLDocWrapper holds an XDocument and XMLNodeWrapper holds one
 * XElement, and each exposes child lookup by name and appending, with text access for nodes.
 * Lookups search direct children only and wrap each result in a new wrapper object.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;

public class XMLDocWrapper
{
	private XDocument m_xmlDoc;
	
	public string OuterXml
	{
		get
		{
			return m_xmlDoc.ToString();
		}
	}
	
	public XMLDocWrapper()
	{
		m_xmlDoc = new XDocument();
	}
	
	public XMLDocWrapper(string strData)
	{
		m_xmlDoc = new XDocument(XDocument.Parse(strData));
	}
	
	public XMLNodeWrapper SelectSingleNode(string strNode)
	{
		// On a document the only child element is the root, so this matches just a root with that
		// name; SelectNodes likewise returns at most one node.
		XElement pNode = m_xmlDoc.Element(strNode);
		
		if(pNode == null)
		{
			return null;
		}
		
		return new XMLNodeWrapper(pNode);
	}


	public List<XMLNodeWrapper> SelectNodes(string strNodes)
	{
		return XMLNodeWrapper.ConvertToWrapper(m_xmlDoc.Elements(strNodes));;
	}
	
	public void AppendChild(XMLNodeWrapper pNode)
	{
		// An XDocument can hold only one root element, so adding a second one throws.
		m_xmlDoc.Add(pNode.RawElement);
	}
}

public class XMLNodeWrapper
{
    private XElement m_pNode;
    
	public string InnerText
	{
		// Reads all descendant text joined together; setting it replaces every child node with
		// that text.
		get
		{
			return m_pNode.Value;
		}
		
		set
		{
			m_pNode.Value = value;
		}
	}

	public XElement RawElement
	{
		get
		{
			return m_pNode;
		}
	}

	

	public XMLNodeWrapper(XElement pNode)
	{
		m_pNode = pNode;
	}

	public XMLNodeWrapper(string strName)
	{
		m_pNode = new XElement(strName);
	}
	
	public XMLNodeWrapper SelectSingleNode(string strNode)
	{
		XElement pNode = m_pNode.Element(strNode);
		
		if(pNode == null)
		{
			return null;
		}
		
		return new XMLNodeWrapper(pNode);
	}
	

	public List<XMLNodeWrapper> SelectNodes(string strNodes)
	{
		return ConvertToWrapper(m_pNode.Elements(strNodes));
	}
	
	
	public static List<XMLNodeWrapper> ConvertToWrapper(IEnumerable<XElement> pNodes)
	{
		List<XMLNodeWrapper> pWrappedNodesArray = new List<XMLNodeWrapper>();
		
		foreach(XElement pNode in pNodes)
		{
			pWrappedNodesArray.Add(new XMLNodeWrapper(pNode));
		}
		
		return pWrappedNodesArray;
	}
	
	public void AppendChild(XMLNodeWrapper pNode)
	{
		m_pNode.Add(pNode.RawElement);
	}
	
}
