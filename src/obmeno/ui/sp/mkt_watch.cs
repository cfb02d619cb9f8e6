/*
 * Supplies UI data types for the product tree and for drag and auto-fill events. ProductTreeNode
 * extends TreeNode with exchange, group, node type and backing DataRows, and can deep-copy,
 * collect and prune its subtree. The pruning walks use an explicit stack and drop ProductMonth
 * leaves that fail a per-parent test. SPDragDropData pairs a source control with a payload, and
 * AutoFillEventArgs splits a "exchange|product" id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using lib.util;
using obmeno.common;
using obmeno.ui;
using obmeno.ui.sp.prefs;
using mts.util;
using mts.client;

namespace obmeno.ui.sp
{
    public class ProductTreeNode : TreeNode, IComparable<ProductTreeNode> {
        public string exchange = null;
        public string product_group = null;
        public NodeType type = NodeType.Exchange;
        public DataRow productGroupRow = null;
        public DataRow productRow = null;

        public ProductTreeNode( 
            string a_exchange, string a_product_group, NodeType a_type, string a_name, 
            DataRow a_group_row, DataRow a_product_row ) : base(a_name)
        {
            exchange = a_exchange;
            product_group = a_product_group;
            type = a_type;
            productGroupRow = a_group_row;
            productRow = a_product_row;
        }

        /// <summary>
        /// Subtree structure is copied recursively, but both DataRow fields are shared by
        /// reference, not cloned. Every child must be a ProductTreeNode, or the foreach cast
        /// throws.
        /// </summary>
        public ProductTreeNode Copy() {
            ProductTreeNode copy = new ProductTreeNode( 
                exchange, product_group, type, Text, productGroupRow, productRow );
            foreach ( ProductTreeNode child in Nodes ) {
                copy.Nodes.Add( child.Copy() );
            }
            return copy;
        }

        /// <summary>
        /// Descends only through non-ProductMonth nodes and adds ProductMonth nodes without looking
        /// inside them. Example: Exchange→Group→two months returns 2, and a subtree with no months
        /// returns an empty list.
        /// </summary>
        public List<ProductTreeNode> getAllChildNodes() {
            List<ProductTreeNode> result = new List<ProductTreeNode>();
            foreach ( ProductTreeNode child in Nodes ) {
                if ( child.type != NodeType.ProductMonth ) {
                    result.AddRange( child.getAllChildNodes() );
                }
                else {
                    result.Add( child );
                }
            }
            return result;
        }

        /// <summary>
        /// Walks every non-month node with a stack. Under each, it removes month children that have
        /// no month descendants when the parent's enable_trading isn't "Y", or when a_active_only
        /// is set and the child's isn't "Y". Example: active parent, inactive child, a_active_only
        /// true removes it. With false, the child is kept.
        /// </summary>
        public void trimNonTradingProductNodes( bool a_active_only ) {
            Stack<TreeNode> stack = new Stack<TreeNode>();
            stack.Push( this );
            while ( stack.Count > 0 ) {
                TreeNode current = stack.Pop();

                HashSet<ProductTreeNode> to_remove = new HashSet<ProductTreeNode>();
                bool parent_active = false;
                if ( current is ProductTreeNode ) {
                    ProductTreeNode node = current as ProductTreeNode;
                    parent_active = ( node.productRow != null && 
                        node.productRow[ "enable_trading" ].ToString() == "Y" );
                }

                // Month children aren't pushed, so nodes beneath a month are never visited and
                // non-month nodes are never removed.
                foreach ( ProductTreeNode child in current.Nodes ) {
                    if ( child.type != NodeType.ProductMonth ) {
                        stack.Push( child );
                    }
                    else {
                        bool active = ( child.productRow != null && 
                            child.productRow[ "enable_trading" ].ToString() == "Y" );
                        if ( ( !parent_active || !( active || !a_active_only ) ) &&
                             ( child.getAllChildNodes().Count == 0 ) ) {
                            to_remove.Add( child );
                        }
                    }
                }

                // Removals are collected first and applied after enumeration, so current.Nodes
                // isn't changed while it is being looped over.
                foreach ( ProductTreeNode node in to_remove ) {
                    current.Nodes.Remove( node );
                }
            }
        }

        /// <summary>
        /// Returns every ProductTreeNode below this one, excluding itself. Direct children come
        /// first, then deeper nodes in stack order. Any non-ProductTreeNode is skipped along with
        /// its whole subtree.
        /// </summary>
        public List<ProductTreeNode> findAllChildProductTreeNode() {
            List<ProductTreeNode> result = new List<ProductTreeNode>();
            Stack<TreeNode> stack = new Stack<TreeNode>();

            foreach ( TreeNode tn in Nodes ) {
                ProductTreeNode ptn = tn as ProductTreeNode;
                if ( ptn != null ) {
                    result.Add( ptn );
                    stack.Push( tn );
                }
            }

            while ( stack.Count > 0 ) {
                TreeNode tn = stack.Pop();
                foreach ( TreeNode n in tn.Nodes ) {
                    ProductTreeNode ptn = n as ProductTreeNode;
                    if ( ptn != null ) {
                        result.Add( ptn );
                        stack.Push( ptn );
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same walk as trimNonTradingProductNodes, but a node counts as active when product_group
        /// ends with ".". Example: parent "X." keeps month "Y." and drops month "Y" if it has no
        /// month descendants. A null product_group on a visited node throws.
        /// </summary>
        public void trimNonOptionMonthNodes() {
            Stack<TreeNode> stack = new Stack<TreeNode>();
            stack.Push( this );
            while ( stack.Count > 0 ) {
                TreeNode current = stack.Pop();

                HashSet<ProductTreeNode> to_remove = new HashSet<ProductTreeNode>();
                bool parent_active = false;
                if ( current is ProductTreeNode ) {
                    ProductTreeNode node = current as ProductTreeNode;
                    parent_active = ( node.product_group.EndsWith( "." ) );
                }

                foreach ( ProductTreeNode child in current.Nodes ) {
                    if ( child.type != NodeType.ProductMonth ) {
                        stack.Push( child );
                    }
                    else {
                        bool active = ( child.product_group.EndsWith( "." ) );
                        if ( ( !parent_active || !( active ) ) && ( child.getAllChildNodes().Count == 0 ) ) {
                            to_remove.Add( child );
                        }
                    }
                }
                foreach ( ProductTreeNode node in to_remove ) {
                    current.Nodes.Remove( node );
                }
            }
        }

        /// <summary>
        /// A null other returns -1, so this node sorts before null. Text is compared ordinally, so
        /// "B" sorts before "a".
        /// </summary>
        public int CompareTo( ProductTreeNode other ) {
            return other == null ? -1 : StringComparer.Ordinal.Compare( this.Text, other.Text );
        }
    }

    public class SPDragDropData {
        public Control source;
        public object data;

        public SPDragDropData( Control a_src, object a_data ) {
            source = a_src;
            data = a_data;
        }
    }

    public class AutoFillEventArgs : EventArgs {
        public string price;
        public string qty;
        public string bs_flag;
        public string product_id;

        public AutoFillEventArgs( string a_price, string a_qty, string a_bs_flag, string a_product_id ) {
            price = a_price;
            qty = a_qty;
            bs_flag = a_bs_flag;
            product_id = a_product_id;
        }

        /// <summary>
        /// Takes the text before the first '|': "EX|PROD" gives "EX". A null product_id gives null.
        /// </summary>
        public string exchange_code {
            get { return product_id?.Split( '|' )[ 0 ]; }
        }

        /// <summary>
        /// Needs a '|' in product_id, otherwise index 1 is out of range and this throws.
        /// </summary>
        public string product_code {
            get { return product_id?.Split( '|' )[ 1 ]; }
        }
    }
}
