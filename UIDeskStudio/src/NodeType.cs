/*
 * Lists four node kinds. The tree sorter acts only on Suite and Test.
 */
namespace UIDeskStudio
{
    enum NodeType
    {
        None,
        Project,
        Suite,
        Test
    }
}
