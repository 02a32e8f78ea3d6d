/*
 * Builds on-screen keyboard input scopes: one for chat-style text, one for digits. Each call makes
 * a new InputScope holding a single scope name, so every caller gets its own instance to assign.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace parkMe.Helpers
{
    public static class CreateInputScopeClass
    {   
        public static InputScope CreateChatInputScope()
        {   
            try{   
                InputScope inputScope = new InputScope();
                InputScopeName inputScopeName = new InputScopeName();
                inputScopeName.NameValue = InputScopeNameValue.Chat;
                inputScope.Names.Add(inputScopeName);
                return inputScope;
            }
            catch(Exception ex){   
                // Any failure while building yields null instead of an exception, so callers must
                // accept null.
                return null;
            }        
        }

        public static InputScope CreateNumberInputScope()
        {   
            try{   
                InputScope inputScope = new InputScope();
                InputScopeName inputScopeName = new InputScopeName();
                // Same steps as the chat scope; only the scope name differs.
                inputScopeName.NameValue = InputScopeNameValue.Digits;
                inputScope.Names.Add(inputScopeName);
                return inputScope;
            }
            catch(Exception ex){   
                return null;
            }        
        }
    }
}
