// Stand-in for FullInspector, the editor's inspector package: metadata only. Its attributes only
// shape the editor's inspector and do nothing at run time; BaseObject and BaseScriptableObject are
// the plain bases of the settings classes.
using System;
using UnityEngine;

namespace FullInspector
{
    public enum CommentType
    {
        None,
        Info,
        Warning
    }

    public class BaseObject
    {
    }

    public class BaseScriptableObject<TSerializer> : ScriptableObject
    {
    }

    public class FullSerializerSerializer
    {
    }

    public class InspectorOrderAttribute : Attribute
    {
        public InspectorOrderAttribute(double order)
        {
        }
    }

    public class InspectorMarginAttribute : Attribute
    {
        public InspectorMarginAttribute(int margin)
        {
        }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class InspectorCategoryAttribute : Attribute
    {
        public InspectorCategoryAttribute(string category)
        {
        }
    }

    public class InspectorTooltipAttribute : Attribute
    {
        public InspectorTooltipAttribute(string tooltip)
        {
        }
    }

    public class InspectorHeaderAttribute : Attribute
    {
        public InspectorHeaderAttribute(string header)
        {
        }
    }

    public class InspectorCommentAttribute : Attribute
    {
        public InspectorCommentAttribute(CommentType type, string comment)
        {
        }
    }

    public class InspectorShowIfAttribute : Attribute
    {
        public InspectorShowIfAttribute(string memberName)
        {
        }
    }

    public class InspectorNameAttribute : Attribute
    {
        public InspectorNameAttribute(string displayName)
        {
        }
    }

    public class InspectorKeyWidthAttribute : Attribute
    {
        public InspectorKeyWidthAttribute(float widthPercentage)
        {
        }
    }

    public class InspectorRangeAttribute : Attribute
    {
        public InspectorRangeAttribute(float min, float max)
        {
        }
    }

    public class InspectorHidePrimaryAttribute : Attribute
    {
    }

    public class InspectorDividerAttribute : Attribute
    {
    }

    public class InspectorIndentAttribute : Attribute
    {
    }

    public class ShowInInspectorAttribute : Attribute
    {
    }

    public class NotSerializedAttribute : Attribute
    {
    }
}
