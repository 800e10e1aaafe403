// Replacement of MIL.Html (an HTML parser, not served by any registry): the document, its nodes,
// elements and attributes as the code reads them, parsed by HtmlAgilityPack. As in MIL.Html's
// Create(html), text nodes of white space only are left out.
using System.Collections.ObjectModel;
using Hap = HtmlAgilityPack;

namespace MIL.Html
{
    public class HtmlDocument
    {
        private readonly HtmlNodeCollection nodes;

        private HtmlDocument(Hap.HtmlDocument document)
        {
            nodes = HtmlNodeCollection.From(document.DocumentNode.ChildNodes);
        }

        public static HtmlDocument Create(string html)
        {
            Hap.HtmlDocument document = new Hap.HtmlDocument();
            document.LoadHtml(html ?? string.Empty);
            return new HtmlDocument(document);
        }

        public HtmlNodeCollection Nodes
        {
            get { return nodes; }
        }
    }

    public class HtmlNodeCollection : Collection<HtmlNode>
    {
        internal static HtmlNodeCollection From(Hap.HtmlNodeCollection hapNodes)
        {
            HtmlNodeCollection collection = new HtmlNodeCollection();
            foreach (Hap.HtmlNode hapNode in hapNodes)
            {
                if (hapNode.NodeType == Hap.HtmlNodeType.Element)
                    collection.Add(new HtmlElement(hapNode));
                else if (hapNode.NodeType != Hap.HtmlNodeType.Text || hapNode.InnerHtml.Trim().Length > 0)
                    collection.Add(new HtmlText(hapNode));
            }
            return collection;
        }
    }

    public abstract class HtmlNode
    {
        protected readonly Hap.HtmlNode node;

        internal HtmlNode(Hap.HtmlNode node)
        {
            this.node = node;
        }

        /// <summary>The node's own HTML, tags included.</summary>
        public string HTML
        {
            get { return node.OuterHtml; }
        }
    }

    public class HtmlText : HtmlNode
    {
        internal HtmlText(Hap.HtmlNode node)
            : base(node)
        {
        }
    }

    public class HtmlElement : HtmlNode
    {
        private HtmlNodeCollection nodes;

        internal HtmlElement(Hap.HtmlNode node)
            : base(node)
        {
        }

        public string Name
        {
            get { return node.Name; }
        }

        public HtmlAttributeCollection Attributes
        {
            get { return new HtmlAttributeCollection(node.Attributes); }
        }

        public HtmlNodeCollection Nodes
        {
            get { return nodes ?? (nodes = HtmlNodeCollection.From(node.ChildNodes)); }
        }
    }

    public class HtmlAttributeCollection
    {
        private readonly Hap.HtmlAttributeCollection attributes;

        internal HtmlAttributeCollection(Hap.HtmlAttributeCollection attributes)
        {
            this.attributes = attributes;
        }

        /// <summary>The attribute of that name, or null when the element has none.</summary>
        public HtmlAttribute this[string name]
        {
            get
            {
                Hap.HtmlAttribute attribute = attributes[name];
                return attribute == null ? null : new HtmlAttribute(attribute);
            }
        }
    }

    public class HtmlAttribute
    {
        private readonly Hap.HtmlAttribute attribute;

        internal HtmlAttribute(Hap.HtmlAttribute attribute)
        {
            this.attribute = attribute;
        }

        public string Value
        {
            get { return attribute.Value; }
        }
    }
}
