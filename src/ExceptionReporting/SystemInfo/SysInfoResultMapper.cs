/*
 * Renders SysInfoResult data two levels deep, either as tree nodes or as dash-indented text,
 * placing the child results' entries beneath each top-level entry.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ExceptionReporting.SystemInfo
{
    public class SysInfoResultMapper
    {
        public void AddTreeViewNode(TreeNode parentNode, SysInfoResult result)
        {
            var node = new TreeNode(result.Name);

            foreach (var node1 in result.Nodes)
            {
                var node2 = new TreeNode(node1);
                node.Nodes.Add(node2);

                // Child entries are not matched to one parent entry but repeated under every
                // entry. For example, 2 entries and one child result with 3 entries give 6
                // grandchild nodes.
                foreach (var result1 in result.ChildResults)
                {
                    foreach (var s in result1.Nodes)
                    {
                        node2.Nodes.Add(new TreeNode(s));
                    }
                }
            }
            // The node is attached to the parent only after all its children are built.
            parentNode.Nodes.Add(node);
        }

        public string CreateStringList(ICollection<SysInfoResult> results)
        {
            var sb = new StringBuilder();

            foreach (var result in results)
            {
                sb.AppendLine(result.Name);
                foreach (var node in result.Nodes)
                {
                    // One dash marks an entry and two dashes a child entry; a blank line after
                    // each result separates the results.
                    sb.AppendLine("-" + node);
                    foreach (var result1 in result.ChildResults)
                    {
                        foreach (var nodeString in result1.Nodes)
                        {
                            sb.AppendLine("--" + nodeString);
                        }
                    }
                }
                sb.AppendLine();
            }
            return sb.ToString();
        }
    }
}
