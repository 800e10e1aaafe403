/*
 * Holds the settings for one action-bar button. bActionBar reads these settings to build a bButton
 * and writes the generated ID and ClientID back onto the object. Instances sit in a
 * bActionButtonList that is stored in view state, which is why the class is marked Serializable.
 * Every constructor with parameters goes through createActionButton and fills omitted arguments
 * with defaults: visible, enabled, validating, an empty onclick, and null text, tooltip,
 * confirmation and CSS class.
 */
using System;

namespace BelteRio.Web.ToolboxControls.Component
{
    [Serializable]
    public class bActionButton
    {
        ActionBarButtonType type;
        /// <summary>
        /// Null makes the bar use the type's default caption, except for Custom1 through Custom5,
        /// which use this value as it is.
        /// </summary>
        string text;
        bool visible=true;
        bool enabled=true;
        /// <summary>
        /// Empty means no onclick attribute. The bar compares against String.Empty, so constructors
        /// that omit this argument pass String.Empty.
        /// </summary>
        string clientOnClick=String.Empty;
        bool causesValidation=true;
        /// <summary>
        /// Empty means the bar's own ValidationGroup applies.
        /// </summary>
        string validationGroup=String.Empty;
        /// <summary>
        /// Null means the type's default tooltip; any other value is a resource key.
        /// </summary>
        string tooltip;
        /// <summary>
        /// Null or empty means no confirmation prompt.
        /// </summary>
        string confirmationMessage;
        string cssClass;
        /// <summary>
        /// Overwritten by bActionBar on every rebuild and used to match clicks back to this entry.
        /// </summary>
        string id;
        string clientId;
        /// <summary>
        /// Extra attributes and styles, copied onto the rendered button key by key.
        /// </summary>
        ActionButtonCollection attributes = new ActionButtonCollection();
        ActionButtonCollection style = new ActionButtonCollection();
        /// <summary>
        /// Has no initializer, so it is false unless set; the bar copies it as it is.
        /// </summary>
        bool useSubmitBehavior;
        /// <summary>
        /// When not null, replaces the skin the bar would choose from the type.
        /// </summary>
        string skinID;

        public ActionBarButtonType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }
        public bool Visible { 
            get
            {
                return visible;
            }
            set
            {
                visible = value;
            }
        }
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }
        public string ClientOnClick
        {
            get
            {
                return clientOnClick;
            }
            set
            {
                clientOnClick = value;
            }
        }
        /// <summary>
        /// Per-button validation group; when not empty, it replaces the bar's ValidationGroup.
        /// </summary>
        public string ValidatioGroup
        {
            get
            {
                return validationGroup;
            }
            set
            {
                validationGroup = value;
            }
        }

        public bool CausesValidation
        {
            get
            {
                return causesValidation;
            }
            set
            {
                causesValidation = value;
            }
        }
        public string Tooltip
        {
            get
            {
                return tooltip;
            }
            set
            {
                tooltip = value;
            }
        }

        public string ConfirmationMessage
        {
            get
            {
                return confirmationMessage;
            }
            set
            {
                confirmationMessage = value;
            }
        }


        public string CssClass
        {
            get
            {
                return cssClass;
            }
            set
            {
                cssClass = value;
            }
        }
        public string ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public string ClientID
        {
            get
            {
                return clientId;
            }
            set
            {
                clientId = value;
            }
        }
        public ActionButtonCollection Attributes
        {
            get
            {
                return attributes;
            }
            set
            {
                attributes = value;
            }
        }
        public ActionButtonCollection Style
        {
            get
            {
                return style;
            }
            set
            {
                style = value;
            }
        }
        public bool UseSubmitBehavior
        {
            get
            {
                return useSubmitBehavior;
            }
            set
            {
                useSubmitBehavior = value;
            }
        }
        public string SkinID
        {
            get
            {
                return skinID;
            }
            set
            {
                skinID = value;
            }
        }
        /// <summary>
        /// Sets the values shared by all constructors. validationGroup, useSubmitBehavior, skinID,
        /// attributes, style, id and clientId keep their field initializers.
        /// </summary>
        private void createActionButton(ActionBarButtonType type, 
                                        string text, 
                                        bool visible, 
                                        string clientOnClick, 
                                        bool enabled,  
                                        string confirmationMessage,
                                        string cssClass,
                                        bool causesValidation,
                                        string tooltip)
        {
            this.type = type;
            this.text = text;
            this.visible = visible;
            this.clientOnClick = clientOnClick;
            this.enabled = enabled;
            this.confirmationMessage = confirmationMessage;    
            this.causesValidation = causesValidation;
            this.cssClass = cssClass;
            this.tooltip = tooltip;
        }
        /// <summary>
        /// Keeps every field initializer, so type is New, the enum's zero value, until it is set.
        /// </summary>
        public bActionButton()
        {
        }
        /// <summary>
        /// The only constructor that takes causesValidation from the caller; the shorter ones pass
        /// true.
        /// </summary>
        public bActionButton(ActionBarButtonType type, string text, bool visible, string clientOnClick, bool enabled, string confirmationMessage,string cssClass,bool causesValidation)
        {
            createActionButton(type, text, visible, clientOnClick, enabled, confirmationMessage, cssClass, causesValidation,null);
        }

        public bActionButton(ActionBarButtonType type, string text, bool visible, string clientOnClick, bool enabled, string confirmationMessage, string cssClass)
        {
            createActionButton(type, text, visible, clientOnClick, enabled, confirmationMessage, cssClass, true, null);
        }

        public bActionButton(ActionBarButtonType type, string text, bool visible,  string clientOnClick, bool enabled, string confirmationMessage)
        {
            createActionButton(type, text, visible, clientOnClick, enabled, confirmationMessage, null, true, null);    
        }

        public bActionButton(ActionBarButtonType type, string text, bool visible,  string clientOnClick, bool enabled)
        {
            createActionButton(type, text, visible, clientOnClick, enabled, null, null, true, null);
        }

        public bActionButton(ActionBarButtonType type, string text, bool visible, string clientOnClick)
        {
            createActionButton(type, text, visible, clientOnClick, true, null, null, true, null);
        }
        public bActionButton(ActionBarButtonType type, string text, bool visible)
        {
            createActionButton(type, text, visible, String.Empty, true, null, null, true, null);
        }

        public bActionButton(ActionBarButtonType type, string text)
        {
            createActionButton(type, text, true, String.Empty, true, null, null, true, null);
        }
        /// <summary>
        /// The third argument fills Tooltip, used as a resource key; the text argument comes
        /// second, as in the other overloads.
        /// </summary>
        public bActionButton(ActionBarButtonType type, string text, string tooltip)
        {
            createActionButton(type, text, true, String.Empty, true, null, null, true, tooltip);
        }

        /// <summary>
        /// Type only, with text left null, so the bar shows the type's default caption.
        /// </summary>
        public bActionButton(ActionBarButtonType type)
        {
            createActionButton(type, null, true, String.Empty, true, null, null, true, null);
        }
    }
}
