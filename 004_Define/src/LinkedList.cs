/*
 * A singly appended, doubly linked list: each Add links the new node after the current tail and
 * sets its back link, and the list keeps a count.
 */
using System.Collections.Generic;

public class LinkedList<T>
{
    public Node<T> root;
    public Node<T> last;
    int count;
    public LinkedList()
    {
        root = null;
        count = 0;
    }

    public LinkedList(params T[] datas)
    {
        root = null;
        count = 0;
        foreach (T data in datas)
        {
            Add(data);
        }
    }

    public int Count { get { return count; } }

    public void Add(T data)
    {

        Node<T> node = new Node<T>(data);
        if (root == null)
        {
            root = node;
            last = root;
        }
        else
        {
            Node<T> tempNode = root;
            // Walks from root to the tail on every Add rather than starting at last, so each Add
            // takes time in proportion to the list's length.
            while (tempNode.next != null)
                tempNode = tempNode.next;
            tempNode.next = node;
            node.before = tempNode;
        }
        last = node;
        count++;
    }
}

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class Node<T>
{
    Node<T> nextData;
    public Node<T> _next { get; set; }
    public Node<T> next
    {
        get
        {
            return nextData;
        }
        set
        {
            // Setting next also updates _next, but assigning _next directly leaves next unchanged.
            _next = value;
            nextData = value;
        }
    }
    public Node<T> before { get; set; }
    public T data { get; set; }
    public Node(T data)
    {
        this.data = data;
    }
}
